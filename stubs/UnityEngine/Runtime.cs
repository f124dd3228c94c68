// Stand-in for the Unity engine: time, input, scenes, the console as screen, and the one cast the scripts make.
using System;

namespace UnityEngine
{
	/// <summary>
	/// The length of the current frame.
	/// </summary>
	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	/// <summary>
	/// Keys, joystick buttons and mouse buttons, as pressed and released through the Engine.
	/// </summary>
	public static class Input
	{
		public static Vector3 acceleration;

		public static bool GetKeyDown (string name) => Engine.down.Contains (name);
		public static bool GetKeyDown (KeyCode key) => GetKeyDown (Name (key));
		public static bool GetKey (KeyCode key) => Engine.held.Contains (Name (key));
		public static bool GetKeyUp (KeyCode key) => Engine.up.Contains (Name (key));
		public static bool GetButton (string buttonName) => Engine.held.Contains (buttonName);
		public static bool GetButtonDown (string buttonName) => GetKeyDown (buttonName);
		public static bool GetButtonUp (string buttonName) => Engine.up.Contains (buttonName);
		public static bool GetMouseButton (int button) => Engine.held.Contains ("mouse " + button);

		static string Name (KeyCode key) => key.ToString ().ToLower ();
	}

	/// <summary>
	/// Scene loading; a load takes effect at the end of the frame.
	/// </summary>
	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName => loadedLevel < Engine.scenes.Length ? Engine.scenes[loadedLevel] : "";

		public static void LoadLevel (int index)
		{
			Engine.nextLevel = index;
		}
	}

	/// <summary>
	/// Writes to the console.
	/// </summary>
	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}

		public static void DrawRay (Vector3 start, Vector3 dir, Color color)
		{
		}
	}

	/// <summary>
	/// Immediate-mode screen text, written to the console.
	/// </summary>
	public static class GUI
	{
		public static void Label (Rect position, string text)
		{
			Console.WriteLine (text);
		}
	}

	/// <summary>
	/// The screen's size and device settings.
	/// </summary>
	public static class Screen
	{
		public static bool autorotateToPortrait, autorotateToPortraitUpsideDown, autorotateToLandscapeRight, autorotateToLandscapeLeft;
		public static int sleepTimeout;
		public static int width = 1280, height = 720;
	}

	/// <summary>
	/// Values for Screen.sleepTimeout.
	/// </summary>
	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	/// <summary>
	/// Casts against the objects that have a Collider, each taken as a point at its position.
	/// </summary>
	public static class Physics
	{
		public static bool SphereCast (Vector3 origin, float radius, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = new RaycastHit ();
			Vector3 dir = direction.normalized;
			foreach (GameObject o in Engine.objects) {
				if (!o.activeSelf || o.GetComponent<Collider> () == null || (layerMask & 1 << o.layer) == 0)
					continue;
				Vector3 offset = o.transform.position - origin;
				float along = Mathf.Clamp (Vector3.Dot (offset, dir), 0, maxDistance);
				if (Vector3.Distance (offset, dir * along) <= radius)
					return true;
			}
			return false;
		}
	}
}
