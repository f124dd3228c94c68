// Stand-in for the Unity engine: the host's part that the engine plays around the scripts,
// the world of objects, the frame loop, input and scene loads.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Runs the scripts as the engine would; a host names the scenes, builds them and steps frames.
	/// </summary>
	public static class Engine
	{
		/// <summary>Scene names in build order.</summary>
		public static string[] scenes = new string[0];
		/// <summary>Makes a scene's contents when it loads.</summary>
		public static Action<int> onLoad;

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<GameObject> doomed = new List<GameObject> ();
		internal static readonly HashSet<string> held = new HashSet<string> (), down = new HashSet<string> (), up = new HashSet<string> ();
		internal static int? nextLevel;

		/// <summary>
		/// Empties the world and forgets the scenes.
		/// </summary>
		public static void Reset ()
		{
			objects.Clear ();
			doomed.Clear ();
			held.Clear ();
			down.Clear ();
			up.Clear ();
			nextLevel = null;
			scenes = new string[0];
			onLoad = null;
			Application.loadedLevel = 0;
		}

		/// <summary>
		/// Destroys every object not kept, then makes the scene's contents.
		/// </summary>
		public static void Load (int level)
		{
			objects.RemoveAll (o => !o.kept);
			Application.loadedLevel = level;
			onLoad?.Invoke (level);
		}

		/// <summary>
		/// Runs frames: Start once before a script's first Update, then Update, LateUpdate and OnGUI,
		/// bodies moved by their velocity, and at the end destroys and scene loads.
		/// </summary>
		public static void Step (float deltaTime, int frames = 1)
		{
			for (int i = 0; i < frames; i++) {
				Time.deltaTime = deltaTime;
				Call ("Start", b => !b.started && (b.started = true));
				Call ("Update", b => b.started);
				Call ("LateUpdate", b => b.started);
				Call ("OnGUI", b => b.started);
				foreach (Rigidbody body in objects.Where (o => o.activeSelf).Select (o => o.rigidbody))
					if (body != null && !body.isKinematic)
						body.transform.position += body.velocity * deltaTime;
				objects.RemoveAll (doomed.Contains);
				doomed.Clear ();
				if (nextLevel.HasValue) {
					int level = nextLevel.Value;
					nextLevel = null;
					Load (level);
				}
				down.Clear ();
				up.Clear ();
			}
		}

		static void Call (string method, Func<MonoBehaviour, bool> when)
		{
			foreach (MonoBehaviour script in objects.SelectMany (o => o.scripts).ToList ())
				if (script.gameObject.activeSelf && script.enabled && when (script))
					script.Call (method);
		}

		public static void Press (string name)
		{
			held.Add (name);
			down.Add (name);
		}

		public static void Release (string name)
		{
			held.Remove (name);
			up.Add (name);
		}
	}
}
