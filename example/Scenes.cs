// The host's part, played by a short program in place of the Unity editor's scenes: the scenes in
// build order, the objects of the gaze menu and the lift hazard under the names the scripts look
// up, and the gaze touching an object.
using System;
using UnityEngine;

/// <summary>
/// Names the scenes, makes what each holds when it loads, and plays the gaze.
/// </summary>
public static class Scenes
{
	public static readonly string[] names = { "Gazemenu", "Showroom", "Factory", "Loadscene", "Lifthazard", "Shoes" };
	public const float frame = 1 / 60f;

	/// <summary>
	/// Names the scenes and loads scene 0.
	/// </summary>
	public static void Start ()
	{
		Engine.scenes = names;
		Engine.onLoad = Build;
		Engine.Load (0);
	}

	/// <summary>
	/// Presses a key or button for one frame, then releases it.
	/// </summary>
	public static void Key (string name)
	{
		Engine.Press (name);
		Engine.Step (frame);
		Engine.Release (name);
		Engine.Step (frame);
	}

	/// <summary>
	/// The gaze touches the named object for 4 seconds of frames, then leaves it if the gaze is still there.
	/// False when no active object has that name.
	/// </summary>
	public static bool Look (string name)
	{
		GameObject gaze = GameObject.Find ("Lookat");
		GameObject target = GameObject.Find (name);
		if (gaze == null || target == null)
			return false;
		gaze.SendMessage ("OnCollisionEnter", new Collision (target));
		Engine.Step (frame, 240);
		if (GameObject.Find ("Lookat") == gaze)
			gaze.SendMessage ("OnCollisionExit", new Collision (target));
		return true;
	}

	static void Build (int level)
	{
		Console.WriteLine ("Loaded scene " + level + " " + names[level] + (level == 0 || level == 3 || level == 4 ? "" : ", empty: only the gaze menu and the lift hazard are made here"));
		if (level == 0)
			Gazemenu ();
		if (level == 4)
			Lifthazard ();
	}

	static GameObject Make (string name, float x, float z)
	{
		GameObject made = new GameObject (name);
		made.transform.position = new Vector3 (x, 1, z);
		return made;
	}

	static GameObject Target (string name, float x)
	{
		GameObject made = Make (name, x, 5);
		made.AddComponent<Collider> ();
		return made;
	}

	static void Gazemenu ()
	{
		if (GameObject.Find ("BacktoMainscreen") == null)
			Make ("BacktoMainscreen", 0, 0).AddComponent<Menuscript> ();
		LookatCollider gaze = Make ("Lookat", 0, 0).AddComponent<LookatCollider> ();
		gaze.button1 = Target ("BCarshowroom", -3);
		gaze.button2 = Target ("BFactory", -1);
		gaze.button3 = Target ("BFactory1", 1);
		gaze.button4 = Target ("Shoes", 3);
		gaze.Loading = Make ("Loading", 0, 2);
		gaze.snappositionloading = Make ("snappositionloading", 0, 2);
		gaze.unsnappositionloading = Make ("unsnappositionloading", 0, -2);
	}

	static void Lifthazard ()
	{
		GameObject lookat = Make ("Lookat", 0, 0);
		lookat.AddComponent<FlashingLight> ();
		lookat.AddComponent<Light> ();
		lookat.AddComponent<AudioSource> ();
		LookatColliderHazzard gaze = lookat.AddComponent<LookatColliderHazzard> ();
		gaze.Standardsizeloading = 0.266642f;
		gaze.shrinksize = 0.003f;
		gaze.Loading = Make ("Loading", 0, 2);
		gaze.snappositionloading = Make ("snappositionloading", 0, 2);
		gaze.unsnappositionloading = Make ("unsnappositionloading", 0, -2);
		gaze.WalktoTable = Target ("WalktoTable", -3);
		gaze.WalktoFence = Target ("WalktoFence", -2);
		gaze.WalktoButton = Target ("WalktoButton", -1);
		gaze.PushButton = Target ("PushButton", 1);
		gaze.PushDeathButton = Target ("PushDeathbutton", 2);
		Target ("startmainmenu", 3);
		gaze.Gaswolk = Make ("Gaswolk", 20, 10);
		gaze.animator = Make ("Gasanimation", 20, 10).AddComponent<Animator> ();
		gaze.Falling = Make ("Liftanimation", 20, 0).AddComponent<Animator> ();
		Make ("Hazard[LIFT]_(incl_ALLES)", 20, 0).AddComponent<AudioSource> ();
		Playerscript player = Make ("First Person Controller", 0, 0).AddComponent<Playerscript> ();
		player.waypoint1 = Make ("Waypoint1", 0, 0).transform;
		player.waypoint2 = Make ("Waypoint2", 10, 0).transform;
		player.waypoint3 = Make ("Waypoint3", 10, 10).transform;
		player.waypoint4 = Make ("Waypoint4", 20, 10).transform;
		player.waypoint5 = Make ("Waypoint5", 20, 0).transform;
		player.wichtarget = 6;
	}
}
