using UnityEngine;
using Xunit;

/// <summary>
/// The lift hazard, entered from the gaze menu as the game does.
/// </summary>
public class HazardTests : World
{
	static GameObject Find (string name) => GameObject.Find (name);

	/// <summary>
	/// Scenes.Look holds the gaze on BFactory1 for 240 frames. The load chain to scene 4 must
	/// finish inside them.
	/// </summary>
	static Transform EnterHazard ()
	{
		Scenes.Start ();
		Engine.Step (frame);
		Scenes.Look ("BFactory1");
		Assert.Equal (4, Application.loadedLevel);
		return Find ("First Person Controller").transform;
	}

	/// <summary>
	/// Sends only the enter event, unlike Scenes.Look. The gaze stays on the target, and the caller
	/// decides whether an exit follows.
	/// </summary>
	static void Gaze (string name, int frames)
	{
		Find ("Lookat").SendMessage ("OnCollisionEnter", new Collision (Find (name)));
		Engine.Step (frame, frames);
	}

	[Fact]
	public void TableFenceAndButtonWalkThePlayer ()
	{
		Transform player = EnterHazard ();
		Assert.Equal (new Vector3 (0, 1, 0), player.position);
		// After 135 frames the player should be partway to Waypoint2 at x 10. Sixty more frames
		// finish the walk. By then Find returns null for the table target, because it skips
		// inactive and destroyed objects.
		Gaze ("WalktoTable", 135);
		Assert.InRange (player.position.x, 4, 5.5f);
		Engine.Step (frame, 60);
		Assert.Equal (new Vector3 (10, 1, 0), player.position);
		Assert.Null (Find ("WalktoTable"));
		Scenes.Look ("WalktoFence");
		Assert.Equal (new Vector3 (10, 1, 10), player.position);
		Scenes.Look ("WalktoButton");
		Assert.Equal (new Vector3 (20, 1, 10), player.position);
		Assert.NotNull (Find ("PushButton"));
		Assert.NotNull (Find ("PushDeathbutton"));
	}

	[Fact]
	public void LookingAwayBeforeTwoSecondsCancels ()
	{
		Transform player = EnterHazard ();
		// 110 frames is just under two seconds. After the exit, 120 further frames must leave the
		// player and the target untouched.
		Gaze ("WalktoTable", 110);
		Find ("Lookat").SendMessage ("OnCollisionExit", new Collision (Find ("WalktoTable")));
		Engine.Step (frame, 120);
		Assert.Equal (new Vector3 (0, 1, 0), player.position);
		Assert.NotNull (Find ("WalktoTable"));
	}

	/// <summary>
	/// Each Look spends 240 frames, which must be enough for each walk to end.
	/// </summary>
	static void WalkToButton ()
	{
		EnterHazard ();
		foreach (string target in new[] { "WalktoTable", "WalktoFence", "WalktoButton" })
			Scenes.Look (target);
	}

	[Fact]
	public void PushButtonReleasesTheGasAndStartsItASecondLater ()
	{
		WalkToButton ();
		GameObject lookat = Find ("Lookat");
		// 175 frames must show the gas, light and alarm, but Start only becomes true on the gas
		// animator after 20 frames more.
		Gaze ("PushButton", 175);
		Assert.NotNull (Find ("Gaswolk"));
		Assert.True (lookat.GetComponent<FlashingLight> ().Canactivated);
		Assert.True (lookat.audio.isPlaying);
		Animator gas = Find ("Gasanimation").GetComponent<Animator> ();
		Assert.False (gas.GetBool ("Start"));
		Engine.Step (frame, 20);
		Assert.True (gas.GetBool ("Start"));
	}

	[Fact]
	public void PushDeathbuttonDropsTheLiftAndStartmainmenuReturns ()
	{
		WalkToButton ();
		Scenes.Look ("PushDeathbutton");
		Assert.True (Find ("Liftanimation").GetComponent<Animator> ().GetBool ("vallen"));
		Assert.True (Find ("Hazard[LIFT]_(incl_ALLES)").audio.isPlaying);
		// BFactory1 being found again shows that Scenes rebuilt the gaze menu when scene 0 loaded.
		Scenes.Look ("startmainmenu");
		Assert.Equal (0, Application.loadedLevel);
		Assert.NotNull (Find ("BFactory1"));
	}

	[Fact]
	public void FlashingLightBlinksOnlyOnceActivated ()
	{
		// For the first 60 frames Canactivated is false, so the timer stays at 0.7. After that
		// each frame takes 1/60 off. The timer falls below zero near frame 43, turning the light
		// off, and resets to 0.7. The next flip then comes about 43 frames later.
		FlashingLight flashing = Add<FlashingLight> ("Lookat");
		Light light = flashing.gameObject.AddComponent<Light> ();
		Engine.Step (frame, 60);
		Assert.True (light.enabled);
		flashing.Canactivated = true;
		Engine.Step (frame, 45);
		Assert.False (light.enabled);
		Engine.Step (frame, 42);
		Assert.True (light.enabled);
	}
}
