/*
 * Opens and closes a pair of doors. Within 6 units, B or joystickbutton1 toggles openingdoors.
 * While openingdoors is set, the two doors rotate in opposite directions at rotation degrees per
 * second. doorsfullyopenend picks the direction, and the left door's yaw decides when the motion
 * stops.
 */
using UnityEngine;

public class Machinescript : MonoBehaviour
{
	public GameObject Player;
	public GameObject Deurlinks;
	public GameObject Deurrechts;
	public bool openingdoors;
	public bool doorsfullyopenend;
	public float DistancetoDoor;
	public float rotation = 12f;
	public float doortimer = 3f;


	void Start ()
	{
	
	}
	
	void Update ()
	{
		DistancetoDoor = Vector3.Distance(transform.position, Player.transform.position);

		if (DistancetoDoor < 6f) {
				if (Input.GetKeyDown ("b")) {
						openingdoors = !openingdoors;
				}
				if (Input.GetButtonDown ("joystickbutton1")) {
						openingdoors = !openingdoors;
				}
		
		}

		// Open doors swing back when toggled and closed doors swing out; the two conditions never
		// hold together, so only one direction runs.
		if (doorsfullyopenend && openingdoors) {
						Deurlinks.transform.Rotate (Vector3.back * Time.deltaTime * rotation);
						Deurrechts.transform.Rotate (Vector3.forward * Time.deltaTime * rotation);
				}
		if (!doorsfullyopenend && openingdoors) {
						Deurlinks.transform.Rotate (Vector3.forward * Time.deltaTime * rotation);
						Deurrechts.transform.Rotate (Vector3.back * Time.deltaTime * rotation);
		}

		// Past 91 degrees on the left door the doors count as open and stop; turned back past 0 it
		// reads just under 360, and they count as closed.
		if (Deurlinks.transform.rotation.eulerAngles.y > 91) {
			doorsfullyopenend = true;
			openingdoors = false;
		}

		// Any yaw above 180 also passes the check above, so when a door swings back past 0 it is
		// marked open and then closed in the same frame, and closed wins because it runs last.
		if (Deurlinks.transform.rotation.eulerAngles.y > 180) {
						doorsfullyopenend = false;
			openingdoors = false;
				}
	}
}
