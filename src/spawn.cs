using UnityEngine;

public class spawn : MonoBehaviour
{
	
	public GameObject kare;
	public float speed = 1f;
	
	// Use this for initialization
	void Start()
	{	}


	void Update()
	{
		
			// A touch beginning this frame pushes it left.
			if (Input.touchCount>0){

				if (Input.GetTouch(0).phase == TouchPhase.Began)
				{
				
					GetComponent<Rigidbody2D>().AddForce(Vector3.left * speed);
					if (kare==null)
					{
						print ("hello");
					}
				}
			}
			
		
	}
}
