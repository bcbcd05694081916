using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ScoreLabel : MonoBehaviour {

	public int scoreh;
	
	// Use this for initialization
	void Start () {
		// Runs after Awake, so it shows the value HighScoreCounter saved under this key.
		scoreh = PlayerPrefs.GetInt ("PlayerPrefh_INT"); 
		
	}
	void Awake() {
		text2 = GetComponent<Text>();
		scoreh = 0;
		
		
	}
	Text text2;
	
	// Update is called once per frame
	void Update () {
		text2.text = "Score: " + scoreh;
		PlayerPrefs.SetInt("PlayerPrefh_INT", scoreh);
	}
}
