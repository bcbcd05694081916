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
		// Each later check overrides earlier ones, so the highest threshold passed wins. For
		// example, score 25 gives -40, a reversed spin.
		int f = ScoreM.FindObjectOfType<ScoreM> ().score;
		if (f == 0)
		{
			zspeed=50;
		}
		if (f > 5)
		{
			zspeed=65;
		}
		
		if (f > 10)
		{
			zspeed=70;
		}
		
		if (f > 20)
		{
			zspeed=45;
		}
		if (f > 21)
		{
			zspeed=-40;
		}
		
		if (f > 30)
		{
			zspeed=-60;
		}
		
		if (f > 40)
		{
			zspeed=-10;
		}
		
		if (f > 41)
		{
			zspeed=70;
		}
		
		if (f > 50)
		{
			zspeed=90;
		}
		if (f > 70)
		{
			zspeed=120;
		}
		
		if (f > 80)
		{
			zspeed=-90;
		}
		
		if (f > 120)
		{
			zspeed=100;
		}
		// Speeds are degrees per second, scaled by frame time.
		transform.Rotate(xspeed * Time.deltaTime,yspeed * Time.deltaTime,zspeed * Time.deltaTime);
	}
}
