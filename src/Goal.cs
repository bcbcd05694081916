using UnityEngine;

public class Goal : MonoBehaviour
{
    public float healt = 20f;

    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.tag == "gaol")//если тэг объекта, которого объект гоала касается- gaol
        {
            // With the default 20, a single hit empties health.
            healt -= 20f;//уменьшать свое здоровье

        }
    }
	// Update is called once per frame
	void Update () {
	    // Destroyed here in Update, after the collision callback.
	    if (healt <= 0f)
        {
            Destroy(gameObject);
        }       


    }
}
