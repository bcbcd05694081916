/*
 * Shows score on this object's Text each frame and saves it as PlayerPref_INT whenever it beats
 * the stored value.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ScoreM : MonoBehaviour {

	public int score;
	
	// Use this for initialization

	void Start () {
		score = PlayerPrefs.GetInt ("PlayerPref_INT"); 
		score = 0;
	}
	void Awake() {
		text = GetComponent<Text>();
		score = 0;

		
	}
	Text text;
	
	// Update is called once per frame
	void Update () {
		text.text = "Score: " + score;
		// Writing only on a higher score means the saved best never decreases here.
		if (score > PlayerPrefs.GetInt("PlayerPref_INT"))
		{
			PlayerPrefs.GetInt("PlayerPref_INT");
			PlayerPrefs.SetInt("PlayerPref_INT", score);
		}
	}
	public int getScore(){  
		return score;  
	}  
}
