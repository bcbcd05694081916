using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class HighScoreDisplay : MonoBehaviour {

	public int score;
	
	// Use this for initialization
	void Start () {
		// Runs after Awake, so the stored best replaces the zero set there.
		score = PlayerPrefs.GetInt ("PlayerPref_INT"); 

	}
	void Awake() {
	text = GetComponent<Text>();
		score = 0;

		
	}
	Text text;
	
	// Update is called once per frame
	void Update () {
		text.text = "High Score: " + score;
		PlayerPrefs.SetInt("PlayerPref_INT", score);
	}

}
