/*
 * Spins the object at rotation degrees per second, around its local up axis when otherrotate is
 * set and around its forward axis otherwise.
 */
using UnityEngine;

public class Rotateplate : MonoBehaviour
{

	public bool otherrotate;
	public float rotation = 2f; 


	void Start ()
	{
	
	}
	
	void Update ()
	{
		if (otherrotate) {
						transform.Rotate (Vector3.up * Time.deltaTime * rotation);
				} else {
			transform.Rotate (Vector3.forward * Time.deltaTime * rotation); 
		}
	
	}
}
