/*
 * Blinks colorchange's material between white and red, switching every 0.7 s, and fixes this
 * object at snapposition by parenting it there with a kinematic rigidbody and gravity off.
 * SnaptoPosition does this when called; OnCollisionEnter does the same when hit by anything not
 * tagged snapposition.
 */
using UnityEngine;

public class Vial : MonoBehaviour
{
	public bool refusethrow;
	public GameObject snapposition;
	public GameObject player;
	public GameObject colorchange;
	public Color lerpedColor = Color.white;
	public bool startcolorchange = true;
	public float timer = 0.7f;

	void Start ()
	{
	
	}
	
	void Update ()
	{
		// The timer starts at 0.7, so the colour first turns red after 0.7 s and turns white again
		// 0.7 s later.
		timer -= Time.deltaTime;

		if (timer < 0) {
			startcolorchange = !startcolorchange;
			timer = 0.7f;
		}

		if (startcolorchange) {
			lerpedColor = Color.white;
		}
		if(!startcolorchange)
		{
			lerpedColor = Color.red;
		}

		colorchange.renderer.material.color = lerpedColor;
	}


	public void SnaptoPosition(){
						transform.parent = snapposition.transform;
						transform.position = snapposition.transform.position;
						transform.Rotate(0, 0, 0);
						// Kinematic with gravity off, physics no longer moves the object away from
						// the snap point.
						rigidbody.isKinematic = true;
						rigidbody.useGravity = false;
						rigidbody.IsSleeping ();
				
	}


	void OnCollisionEnter(Collision theCollision)
	{
		if (theCollision.gameObject.tag != "snapposition"){
			transform.parent = snapposition.transform;
			transform.position = snapposition.transform.position;
			transform.Rotate(0,0,0);
			rigidbody.isKinematic = true;
			rigidbody.useGravity = false;
			rigidbody.IsSleeping();
			}
		}

	void OnCollisionExit(Collision theCollision)
		{
		}
}
