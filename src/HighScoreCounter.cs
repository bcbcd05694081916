using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement; 

public class HighScoreCounter : MonoBehaviour {
	
	public int scoreh;
	
	// Use this for initialization
	void Start () {
		scoreh = PlayerPrefs.GetInt ("PlayerPrefh_INT"); 
		scoreh = 0;
	}
	void Awake() {
		text2 = GetComponent<Text>();
		scoreh = 0;
		
		
	}
	Text text2;
	
	// Update is called once per frame
	void Update () {
		text2.text = "High Score: " + scoreh;
		PlayerPrefs.GetInt("PlayerPrefh_INT");
		// Starts at zero on each load and is saved every frame for ScoreLabel to show.
		PlayerPrefs.SetInt("PlayerPrefh_INT", scoreh);
	}
}
