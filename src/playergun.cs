using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Picks up visible objects in front of the camera and drags them along with their velocity.
/// </summary>
public class playergun : MonoBehaviour
{

		public List<GameObject> pickableObjects = new List<GameObject>();
		//using a list because we can multiple objects that are pickable at a time
		public GameObject playerCam;
		public GameObject pick;
		Ray playerAim;
		GameObject objectHeld;
		bool isObjectHeld;
		float DistancetoPickup;
		public bool pickupbool;

		void Start()
		{
				isObjectHeld = false;
				objectHeld = null;
		}

		void Update()
		{
			// Key and joystick pickups only work within 1.7 units of pick; pickupbool skips that
			// range check.
			DistancetoPickup = Vector3.Distance(transform.position, pick.transform.position);

			if(pickupbool)

			{
				if(!isObjectHeld)

			{
				tryPickObject();

			}
			
			else
			{	//holdObject is a seperate function because it has to be called every frame
				//otherwise the object's position won't be updated.
				holdObject();
			}
			}


			if(Input.GetKey(KeyCode.E) && DistancetoPickup < 1.7f)

			{
				if(!isObjectHeld)
				
				{
						tryPickObject();
				
				}
				
				else
				{	//holdObject is a seperate function because it has to be called every frame
						//otherwise the object's position won't be updated.
						holdObject();
				}
		}

			if(Input.GetButton ("joystickbutton0") && DistancetoPickup < 1.7f)
			
			{
				if(!isObjectHeld)
				
				{
					tryPickObject();
				
				}
				
				else
				{	//holdObject is a seperate function because it has to be called every frame
					//otherwise the object's position won't be updated.
					holdObject();
				}
			}
			
			if(Input.GetButtonUp ("joystickbutton0") && isObjectHeld==true)
			
			{
				//releasing the button drops the held object,
				//so another object can be picked afterwards
				isObjectHeld=false;
				objectHeld.rigidbody.useGravity=true;
			}

		if(Input.GetKeyUp(KeyCode.E) && isObjectHeld==true)
			
		{
			//releasing the key drops the held object,
			//so another object can be picked afterwards
			isObjectHeld=false;
			objectHeld.rigidbody.useGravity=true;
		}
		
		}

		void tryPickObject()

		{
				//using the foreach loop to check for visibility
				//of each gameobject in the list 'pickableObjects'

				foreach(GameObject myObject in pickableObjects)

			{

				//using the built-in function renderer.isVisible
				//to check for visibility
				if(myObject.renderer.isVisible)
				{
						isObjectHeld=true;
						objectHeld=myObject;
						objectHeld.rigidbody.useGravity=false;
						//using a built in function which takes 'true' or 'false'
						//as a variable in order to disable gravity or colliders of 
						//the gameObject,in this case we're disabling gravity
						break;
				}
				}
		}

		public void holdObject()
		{

			Ray playerAim;
			playerAim = playerCam.camera.ViewportPointToRay (new Vector3 (0.5f, 0.5f, 0));
			// The hold point is 1 unit along the camera centre ray; a gain of 10 closes the gap
			// quickly, e.g. 0.5 units off gives 5 units per second.
			Vector3 holdpoint = playerCam.transform.position + playerAim.direction * 1f;
				
			objectHeld.rigidbody.velocity = (holdpoint - objectHeld.transform.position)*10f;
                //moving the pickable object towards a point in front of the camera
		}
}
