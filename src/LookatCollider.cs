/*
 * Drives a gaze-held menu choice. Touching one of four named objects records which one was chosen,
 * enlarges its button and starts a 2.5-second countdown. While counting, Loading is snapped to a
 * marker and shrunk every frame as a progress indicator. Leaving the object resets the choice, the
 * timer and the size. When the countdown passes zero, the Menuscript on BacktoMainscreen is given
 * level 2 to 5 and scene 3 is loaded; Menuscript routes onward once a scene named Loadscene is
 * loaded.
 */
using UnityEngine;

public class LookatCollider : MonoBehaviour
{
	public GameObject button1;
	public GameObject button2;
	public GameObject button3;
	public GameObject button4;
	public bool Startcounting = false;
	/// <summary>
	/// 0 means nothing is chosen; 1 to 4 stand for BCarshowroom, BFactory, BFactory1 and Shoes,
	/// which map to Menuscript levels 2 to 5.
	/// </summary>
	public float WichSelected;

	
	/// <summary>
	/// Seconds of unbroken contact needed to confirm; each exit sets it back to 2.5.
	/// </summary>
	public float Selectedtimer = 2.5f;
	public float Standardsizeloading = 0.266642f;
	/// <summary>
	/// Subtracted from Loading's scale once per frame rather than per second, so how far it shrinks
	/// depends on frame rate: at 60 fps the 2.5 s countdown spans about 150 frames.
	/// </summary>
	public float shrinksize = 0.003f;
	public GameObject snappositionloading;
	public GameObject unsnappositionloading;
	public GameObject Loading;

	void Start ()
	{
	
	}
	
	void Update ()
	{
		if (Startcounting) {

			Selectedtimer -= Time.deltaTime;
			// Each frame the indicator moves onto the snap marker, takes the marker's pitch and
			// yaw while keeping its own roll, and is parented to it.
			Loading.transform.position = snappositionloading.transform.position;
			Loading.transform.eulerAngles = new Vector3(snappositionloading.transform.eulerAngles.x, snappositionloading.transform.eulerAngles.y, Loading.transform.eulerAngles.z);
			Loading.transform.parent = snappositionloading.transform;
			Loading.transform.localScale -= new Vector3(shrinksize,shrinksize,shrinksize);
				}

		// When not counting, the indicator goes back to the other marker at full size, so the next
		// shrink starts from Standardsizeloading.
		if (Startcounting == false) {
				Loading.transform.position = unsnappositionloading.transform.position;
				Loading.transform.parent = unsnappositionloading.transform;
				Loading.transform.localScale = new Vector3 (Standardsizeloading, Standardsizeloading, Standardsizeloading);
		}



		// The timer only drops while Startcounting is true and every exit resets it, so this fires
		// only after 2.5 s of contact. GameObject.Find returns null if no BacktoMainscreen object
		// exists.
		if (Selectedtimer < 0) {
			if (WichSelected == 1){
				GameObject Menu = GameObject.Find ("BacktoMainscreen");
					Menu.GetComponent<Menuscript> ().level2 ();
				Application.LoadLevel (3);
			}
			if (WichSelected == 2){
				GameObject Menu = GameObject.Find ("BacktoMainscreen");
					Menu.GetComponent<Menuscript> ().level3 ();
					Application.LoadLevel (3);
				}
			if (WichSelected == 3){
				GameObject Menu = GameObject.Find ("BacktoMainscreen");
				Menu.GetComponent<Menuscript> ().level4 ();
					Application.LoadLevel (3);
			}
			if (WichSelected == 4){
				GameObject Menu = GameObject.Find ("BacktoMainscreen");
				Menu.GetComponent<Menuscript> ().level5 ();
					Application.LoadLevel (3);
		}

	}

}
	/// <summary>
	/// The selection starts on collision and is cancelled when that collision ends.
	/// </summary>
	void OnCollisionEnter(Collision col) {
		if (col.gameObject.name == "BCarshowroom") {
			WichSelected = 1f;
			Startcounting = true;
			// Enter scales the assigned button field to 0.5, but exit sets the collided object's
			// own scale to 0.3880011.
			button1.transform.localScale = new Vector3 (0.5f,0.5f,0.5f);
			}
		if (col.gameObject.name == "BFactory") {
			WichSelected = 2f;
			Startcounting = true;
			button2.transform.localScale = new Vector3 (0.5f,0.5f,0.5f);
		}
		if (col.gameObject.name == "BFactory1") {
			WichSelected = 3f;
			Startcounting = true;
			button3.transform.localScale = new Vector3 (0.5f,0.5f,0.5f);
		}
		if (col.gameObject.name == "Shoes") {
			WichSelected = 4f;
			Startcounting = true; 
			button4.transform.localScale = new Vector3 (0.5f,0.5f,0.5f);
		
		
	}
}
	void OnCollisionExit (Collision other)
	{ 
		// Only these four names reset the state; leaving any other object changes nothing.
		if (other.gameObject.name == "BFactory") {
			WichSelected = 0f;
			Selectedtimer = 2.5f;
			Startcounting = false;
			other.gameObject.transform.localScale = new Vector3 (0.3880011f, 0.3880011f, 0.3880011f);
		}
		if (other.gameObject.name == "BCarshowroom") {
			WichSelected = 0f;
			Startcounting = false;
			Selectedtimer = 2.5f;
			other.gameObject.transform.localScale = new Vector3 (0.3880011f, 0.3880011f, 0.3880011f);
		}
		if (other.gameObject.name == "BFactory1") {
			WichSelected = 0f;
			Startcounting = false;
			Selectedtimer = 2.5f;
			other.gameObject.transform.localScale = new Vector3 (0.3880011f, 0.3880011f, 0.3880011f);
		}
		if (other.gameObject.name == "Shoes") {
			WichSelected = 0f;
			Startcounting = false;
			Selectedtimer = 2.5f;
			other.gameObject.transform.localScale = new Vector3 (0.3880011f, 0.3880011f, 0.3880011f);
		}
	}
	}
