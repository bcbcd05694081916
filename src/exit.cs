/*
 * Quits the application half a second after ClickTest is called.
 */
using UnityEngine;
using System.Collections;

public class exit : MonoBehaviour {
	
	public void ClickTest() {
		StartCoroutine(Quit());

	}

	IEnumerator Quit()
	{
		yield return new WaitForSeconds(0.5f);
		Application.Quit();
	}
}
