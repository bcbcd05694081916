using UnityEngine;

public class TouchSpawner : MonoBehaviour {

	public GameObject kube;
	public Transform Kamera;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.touchCount>0){
			
			// Only the start of the first touch spawns a block, so holding doesn't repeat.
			if (Input.GetTouch(0).phase == TouchPhase.Began)
			{
				Instantiate(kube, Kamera.position, Kamera.rotation);
			}

		}

	}
}
