/*
 * Moves the object toward a waypoint chosen by wichtarget, which LookatColliderHazzard also sets.
 * Update moves it only in scenes 2, 5 and 4, at speed units per second in the first two and at
 * speedforHazzard in scene 4. SelectTarget maps codes 1 to 9 onto the five waypoints and, for
 * codes 1 and 2, toggles the point1 and point2 markers.
 */
using UnityEngine;

public class Playerscript : MonoBehaviour
{
	public Transform waypoint1;
	public Transform waypoint2;
	public Transform waypoint3;
	public Transform waypoint4;
	public Transform waypoint5;
	public GameObject diveCamera;
	public Transform target;
	public int wichtarget;
	public GameObject point1;
	public GameObject point2;
	public GameObject point3;



	public float speed = 3f; 
	public float speedforHazzard = 20f; 

	
	void Start () { 

	
	}

	/// <summary>
	/// Codes 6 to 9 reuse waypoints 1 to 4 (6 to 1, 7 to 2, 8 to 3, 9 to 4), and codes 3, 4 and 5
	/// map to waypoints 3, 4 and 5. Any other code, including the default 0, prints Incorrect. and
	/// leaves target unchanged.
	/// </summary>
	void SelectTarget(){
				switch (wichtarget) {
				case 9:
						target = waypoint4;
						break;
				case 8:
						target = waypoint3;
						break;
				case 7:
						target = waypoint2;
						break;
				case 6:
						target = waypoint1;
						break;
				case 5:
						target = waypoint5;
						break;
				case 4:
						target = waypoint4;
						break;
				case 3:
						target = waypoint3;
						break;
				case 2:
						target = waypoint2;
						point1.SetActive(false);
						 // Exact equality works because MoveTowards returns the target itself once
						 // the step covers the remaining distance.
						 if(transform.position == waypoint2.transform.position){
						point2.SetActive(true);}

						break;
				case 1:
						target = waypoint1;
						if(transform.position == waypoint1.transform.position){
						point1.SetActive(true);}
						point2.SetActive(false);
						break;
				default:
						print ("Incorrect.");
						break; 
				}
		}

	
	// Update is called once per frame
	void Update () {
		if (Application.loadedLevel == 2) {
						SelectTarget ();
						// MoveTowards never overshoots; at speed 3 and 60 fps each step is 0.05
						// units.
						float step = speed * Time.deltaTime;
						transform.position = Vector3.MoveTowards (transform.position, target.position, step);
				}
		if (Application.loadedLevel == 5) {
						SelectTarget ();
						float step = speed * Time.deltaTime;
						transform.position = Vector3.MoveTowards (transform.position, target.position, step);
				}
		if (Application.loadedLevel == 4) {
						SelectTarget ();
						float step = speedforHazzard * Time.deltaTime;
						transform.position = Vector3.MoveTowards (transform.position, target.position, step);
				}

	}
	


}
