using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement; 

public class cube : MonoBehaviour {
	
	public float speed = 1f;
	public float healt = 20f;
	
	// Use this for initialization
	void Start() {
		
	}
	
	void OnCollisionEnter2D(Collision2D col)
	{
		
		// Hitting another block ends the run on the restart screen.
		if (col.gameObject.tag == "kube")
		{
			Application.LoadLevel("restartS");
		}
		
		// Reaching the goal adds a point to both counters and removes this block.
		if (col.gameObject.tag == "gaol")
		{
			ScoreM.FindObjectOfType<ScoreM> ().score += 1;
			HighScoreCounter.FindObjectOfType<HighScoreCounter> ().scoreh += 1;
			Destroy (gameObject);
		}
	}
	
	
	
	// FixedUpdate is called once per physics step, so the push doesn't follow the frame rate
	void FixedUpdate () {
		
		
		GetComponent<Rigidbody2D>().AddForce(Vector3.left * speed);
	}
}
