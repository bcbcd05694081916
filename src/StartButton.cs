/*
 * Keeps the screen from sleeping and loads the yuvarlak scene when ClickTest is called.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement; 

public class StartButton : MonoBehaviour {
	
	void Start() {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	
	public void ClickTest() {
		Application.LoadLevel("yuvarlak");

	}
	
	
}
