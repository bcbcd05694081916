using UnityEngine;

public class reklamsayac : MonoBehaviour {
	
	public int reklami;
	
	
	// Use this for initialization
	void Start () {
		reklami = PlayerPrefs.GetInt ("Reklam_INT");
		// Adds one each time this object starts. reklam resets it at 4.
		reklami++;
	}
	
	// Update is called once per frame
	void Update () {
		PlayerPrefs.GetInt ("Reklam_INT");
		PlayerPrefs.SetInt("Reklam_INT", reklami);
		
	}
}
