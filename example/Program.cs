// The engine's part for a console: starts in the gaze menu and plays frames on each typed line,
// "look NAME" or "key NAME", then prints one line of what the player would see.
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Reads the player's lines from standard input.
/// </summary>
public static class Program
{
	public static void Main ()
	{
		Scenes.Start ();
		Engine.Step (Scenes.frame);
		Console.WriteLine (Status ());
		string line;
		while ((line = Console.ReadLine ()) != null) {
			string[] words = line.Trim ().Split (' ', 2);
			if (words.Length < 2 || (words[0] != "look" && words[0] != "key")) {
				Console.WriteLine ("Type look NAME or key NAME.");
				continue;
			}
			if (words[0] == "key")
				Scenes.Key (words[1]);
			else if (!Scenes.Look (words[1])) {
				Console.WriteLine ("Nothing called " + words[1] + " shows here.");
				continue;
			}
			Console.WriteLine (Status ());
		}
	}

	static string Status ()
	{
		string status = "scene " + Application.loadedLevel + " " + Application.loadedLevelName
			+ ", CurrentLevel " + GameObject.Find ("BacktoMainscreen").GetComponent<Menuscript> ().CurrentLevel;
		if (Application.loadedLevel != 4)
			return status;
		GameObject lookat = GameObject.Find ("Lookat");
		Vector3 player = GameObject.Find ("First Person Controller").transform.position;
		string[] targets = { "WalktoTable", "WalktoFence", "WalktoButton", "PushButton", "PushDeathbutton", "startmainmenu" };
		return status + string.Format (", player ({0}, {1}, {2}), showing {3}, gas {4}, light flashing {5}, Start {6}, vallen {7}, alarm playing {8}, hazard sound {9}",
			player.x, player.y, player.z,
			string.Join (" ", targets.Where (t => GameObject.Find (t) != null)),
			GameObject.Find ("Gaswolk") != null,
			lookat.GetComponent<FlashingLight> ().Canactivated,
			GameObject.Find ("Gasanimation").GetComponent<Animator> ().GetBool ("Start"),
			GameObject.Find ("Liftanimation").GetComponent<Animator> ().GetBool ("vallen"),
			lookat.audio.isPlaying,
			GameObject.Find ("Hazard[LIFT]_(incl_ALLES)").audio.isPlaying);
	}
}
