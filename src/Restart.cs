/*
 * Loads the yuvarlak scene one second after RestartLevel is called, using a coroutine for the
 * delay.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement; 

public class Restart : MonoBehaviour {
	
	public void RestartLevel()
	{
		StartCoroutine(ReloadLevel());
		
	}
	
	IEnumerator ReloadLevel()
	{
		yield return new WaitForSeconds(1f);
		Application.LoadLevel("yuvarlak");

	}


}
