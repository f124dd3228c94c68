/*
 * Runs a gaze-driven hazard scenario. Touching a named object sets Excecutewich and starts a
 * 2-second hold, shown by a shrinking Loading indicator. When the hold completes, steps 2, 1 and 3
 * advance the walk: each shows the next prompt and sets the player's wichtarget to 7, 8 or 9.
 * Steps 10 and 11 start one of two outcome animations after a one-second DeathTimer, and step 100
 * loads scene 0. Any collision exit cancels the hold.
 */
using UnityEngine;

public class LookatColliderHazzard : MonoBehaviour
{
	public bool startTimertime = false;
	public GameObject Gaswolk;
	public Animator animator;
	public Animator Falling;
	/// <summary>
	/// Delay in seconds between finishing step 10 or 11 and its animation; it is set back to 1
	/// after firing.
	/// </summary>
	public float DeathTimer;
	public bool StartDeathTimer;

	public GameObject WalktoButton;
	public GameObject WalktoTable;
	public GameObject WalktoFence;
	public GameObject PushButton;
	public GameObject PushDeathButton;
	public GameObject Hazzard;

	public float Standardsizeloading;
	public float shrinksize;
	public GameObject snappositionloading;
	public GameObject unsnappositionloading;
	public GameObject Loading;
	public float Timertime = 2f;
	/// <summary>
	/// Step to run when the hold completes. The DeathTimer branch also reads it to pick the
	/// animation.
	/// </summary>
	public float Excecutewich;
	bool Waitaudioplaybool;
	/// <summary>
	/// Counts down only while Waitaudioplaybool is set, which step 11 does; it is reset to 2 after
	/// each play.
	/// </summary>
	public float Waitaudioplay;
	
	void Start ()
	{
		Gaswolk.SetActive (false);
		WalktoButton.SetActive (false);
		WalktoFence.SetActive (false);
		PushButton.SetActive (false);
		PushDeathButton.SetActive (false);
		DeathTimer = 1f;
	}
	
	void Update ()
	{
		if (Waitaudioplaybool) {
			Waitaudioplay -= Time.deltaTime;
		}
		// Once the delay passes zero, Hazzard's audio plays once; clearing the flag and resetting
		// to 2 stop it repeating until step 11 arms it again.
		if (Waitaudioplay < 0) {
			Hazzard.audio.Play();
			Waitaudioplaybool = false;
			Waitaudioplay = 2;
		}

		if(StartDeathTimer)
		{
			DeathTimer -= Time.deltaTime;
		}
		// Only steps 10 and 11 react here. Each sets its animator flag once (Start or vallen),
		// stops the countdown and sets DeathTimer back to 1.
		if (DeathTimer < 0)
		{
			if(Excecutewich == 10)
			{
				animator.SetBool ("Start", true);
				StartDeathTimer = false;
				DeathTimer = 1f;
			}
			if(Excecutewich == 11)
			{
				Falling.SetBool ("vallen",true);
				StartDeathTimer = false;
				DeathTimer = 1f;
			}
		}

		//Loadingscirkel stuff
		if (startTimertime) {
			// The shrink is per frame, as in the menu selector, and the indicator follows
			// snappositionloading while counting.
			Timertime -= Time.deltaTime;
			Loading.transform.position = snappositionloading.transform.position;
			Loading.transform.eulerAngles = new Vector3(snappositionloading.transform.eulerAngles.x, snappositionloading.transform.eulerAngles.y, Loading.transform.eulerAngles.z);
			Loading.transform.parent = snappositionloading.transform;
			Loading.transform.localScale -= new Vector3(shrinksize,shrinksize,shrinksize);
		}


		// When idle, the indicator goes back to full size under the unsnap marker.
		if (!startTimertime) {
			Loading.transform.localScale = new Vector3(Standardsizeloading,Standardsizeloading,Standardsizeloading);
			Loading.transform.position = unsnappositionloading.transform.position;
			Loading.transform.parent = unsnappositionloading.transform;
		}
		
		// The hold completes after 2 s of contact. Every step except 100 clears startTimertime and
		// sets Timertime back to 2.
		if(Timertime < 0)
		{
			if(Excecutewich == 1f)
			{
				WalktoFence.SetActive (false);
				WalktoButton.SetActive (true);
				// Finds the player by the name First Person Controller each time; in Playerscript,
				// wichtarget 8 selects waypoint3.
				GameObject Playerstuff = GameObject.Find("First Person Controller");
				Playerstuff.GetComponent<Playerscript> ().wichtarget = 8;
				startTimertime = false;
				Timertime = 2f;
			}
			if(Excecutewich == 2f)
			{
				WalktoTable.SetActive (false);
				WalktoFence.SetActive (true);
				GameObject Playerstuff = GameObject.Find("First Person Controller");
				// In Playerscript, wichtarget 7 selects waypoint2.
				Playerstuff.GetComponent<Playerscript> ().wichtarget = 7;
				startTimertime = false;
				Timertime = 2f;
			}
			if(Excecutewich == 3f)
			{
				WalktoButton.SetActive (false);
				PushButton.SetActive (true);
				PushDeathButton.SetActive (true);
				GameObject Playerstuff = GameObject.Find("First Person Controller");
				// wichtarget 9 selects waypoint4; both push buttons appear, and the next choice
				// picks the outcome.
				Playerstuff.GetComponent<Playerscript> ().wichtarget = 9;
				startTimertime = false;
				Timertime = 2f;
			}
			// Step 10 shows the gas cloud, enables FlashingLight on Lookat, plays this object's
			// own audio and arms DeathTimer for the animator's Start flag.
			if(Excecutewich == 10f)
			{
				PushButton.SetActive (false);
				Gaswolk.SetActive(true);
				GameObject Lookat = GameObject.Find("Lookat");
				Lookat.GetComponent<FlashingLight> ().Canactivated = true;
				audio.Play();
				StartDeathTimer = true;
				startTimertime = false;
				Timertime = 2f;
			}
			// Step 11 stops this object's audio, looks Hazzard up again by name, arms DeathTimer
			// for the falling animation and starts the Waitaudioplay delay for Hazzard's sound.
			if(Excecutewich == 11f)
			{
				PushDeathButton.SetActive (false);
				GameObject Lookat = GameObject.Find("Lookat");
				Lookat.GetComponent<FlashingLight> ().Canactivated = true;
				audio.Stop();
				Hazzard = GameObject.Find ("Hazard[LIFT]_(incl_ALLES)");
				StartDeathTimer = true;
				startTimertime = false;
				Timertime = 2f;
				Waitaudioplaybool = true;
			}
			if (Excecutewich == 100f) {
				Application.LoadLevel (0);
			}
		}
	}

	/// <summary>
	/// Sets the step from the touched object's name; names not listed leave the step and the timer
	/// alone.
	/// </summary>
	void OnCollisionEnter(Collision other)
	{
		if (other.gameObject.name == "PushDeathbutton") {
			Excecutewich = 11f;
			startTimertime = true;
		}
		if (other.gameObject.name == "startmainmenu") {
			startTimertime = true;
			Excecutewich = 100f;
		}
		if (other.gameObject.name == "PushButton") {
			Excecutewich = 10f;
			startTimertime = true;
		}
		if (other.gameObject.name == "WalktoButton") {
			Excecutewich = 3f;
			startTimertime = true;
		}
		if (other.gameObject.name == "WalktoTable") {
			Excecutewich = 2f;
			startTimertime = true;
		}
		if (other.gameObject.name == "WalktoFence") {
			Excecutewich = 1f;
			startTimertime = true;
		}
	}

	/// <summary>
	/// Leaving any object, listed or not, cancels the hold and restores its 2 s, but Excecutewich
	/// keeps its last value.
	/// </summary>
	void OnCollisionExit(Collision other)
	{
		startTimertime = false;
		Timertime = 2f;
	}
}
