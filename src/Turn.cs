/*
 * Spins this object each frame with a z speed picked from the ScoreM score.
 */
using UnityEngine;

public class Turn : MonoBehaviour {
	
	public float xspeed;
	public float yspeed;
	public float zspeed;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		int score = ScoreM.FindObjectOfType<ScoreM> ().score;
		// Later checks overwrite earlier ones, so the highest threshold passed wins: a score of 25
		// passes 5, 10, 20 and 21, ending at -40.
		if (score == 0)
		{
			zspeed=50;
		}
		if (score > 5)
		{
			zspeed=65;
		}
		
		if (score > 10)
		{
			zspeed=70;
		}
		
		if (score > 20)
		{
			zspeed=45;
		}
		if (score > 21)
		{
			zspeed=-40;
		}
		
		if (score > 30)
		{
			zspeed=-60;
		}
		
		if (score > 40)
		{
			zspeed=-10;
		}
		
		if (score > 41)
		{
			zspeed=70;
		}
		
		if (score > 50)
		{
			zspeed=90;
		}
		if (score > 70)
		{
			zspeed=120;
		}
		
		if (score > 80)
		{
			zspeed=-90;
		}
		
		if (score > 120)
		{
			zspeed=100;
		}
		// Speeds are degrees per second, scaled by frame time.
		transform.Rotate(xspeed * Time.deltaTime,yspeed * Time.deltaTime,zspeed * Time.deltaTime);
	}
}
