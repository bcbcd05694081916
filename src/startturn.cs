using UnityEngine;

public class startturn : MonoBehaviour {
	
	public float xspeed;
	public float yspeed;
	/// <summary>
	/// Fixed spin of 150 degrees per second around z, unaffected by score.
	/// </summary>
	public float zspeed=150;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate(xspeed * Time.deltaTime,yspeed * Time.deltaTime,zspeed * Time.deltaTime);
	}
}
