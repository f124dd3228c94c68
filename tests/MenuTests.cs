/*
 * Tests the gaze menu, the Loadscene hand-over at index 3, the back keys, a hand-built keyboard
 * menu and a mouse-over factory button. Application.LoadLevel only queues a load, and it lands at
 * the end of the next stepped frame. That is why every LoadLevel is followed by a step.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The gaze menu, the keyboard menu and the Loadscene hand-over.
/// </summary>
public class MenuTests : World
{
	/// <summary>
	/// One frame runs each script's Start before the menu script is read.
	/// </summary>
	static Menuscript StartGame ()
	{
		Scenes.Start ();
		Engine.Step (frame);
		return GameObject.Find ("BacktoMainscreen").GetComponent<Menuscript> ();
	}

	[Fact]
	public void GazeOnBFactory1LoadsLoadsceneThenTheLiftHazard ()
	{
		Menuscript menu = StartGame ();
		GameObject.Find ("Lookat").SendMessage ("OnCollisionEnter", new Collision (GameObject.Find ("BFactory1")));
		int frames = 0;
		// Counts frames until the scene changes. 150 to 152 frames is about 2.5 seconds of gaze.
		for (; frames < 200 && Application.loadedLevel == 0; frames++)
			Engine.Step (frame);
		Assert.InRange (frames, 150, 152);
		Assert.Equal ("Loadscene", Application.loadedLevelName);
		Assert.Equal (4, menu.CurrentLevel);
		// The first load reaches Loadscene with CurrentLevel 4. One more frame forwards to scene
		// 4.
		Engine.Step (frame);
		Assert.Equal (4, Application.loadedLevel);
	}

	[Fact]
	public void LeavingAButtonResetsTheTimerAndTheButton ()
	{
		StartGame ();
		GameObject gaze = GameObject.Find ("Lookat"), button = GameObject.Find ("BFactory");
		gaze.SendMessage ("OnCollisionEnter", new Collision (button));
		Engine.Step (frame, 120);
		Assert.Equal (new Vector3 (0.5f, 0.5f, 0.5f), button.transform.localScale);
		// After leaving, the timer must be back at 2.5 and the scale at 0.3880011, and no load may
		// happen.
		gaze.SendMessage ("OnCollisionExit", new Collision (button));
		Engine.Step (frame, 120);
		Assert.Equal (2.5f, gaze.GetComponent<LookatCollider> ().Selectedtimer);
		Assert.Equal (new Vector3 (0.3880011f, 0.3880011f, 0.3880011f), button.transform.localScale);
		Assert.Equal (0, Application.loadedLevel);
	}

	/// <summary>
	/// Maps CurrentLevel to the scene Loadscene forwards to: 2 goes to 1 and 3 goes to 2, while 4
	/// and 5 keep their number.
	/// </summary>
	[Theory]
	[InlineData (2, 1)]
	[InlineData (3, 2)]
	[InlineData (4, 4)]
	[InlineData (5, 5)]
	public void LoadsceneForwardsToTheChosenLevel (float chosen, int level)
	{
		Menuscript menu = StartGame ();
		menu.CurrentLevel = chosen;
		Application.LoadLevel (3);
		// The first frame ends by loading scene 3. Build makes nothing there, so only objects kept
		// across the load can queue the second load in the next frame.
		Engine.Step (frame, 2);
		Assert.Equal (level, Application.loadedLevel);
	}

	[Theory]
	[InlineData ("c")]
	[InlineData ("joystickbutton8")]
	public void BackGoesToSceneZeroWithLevelOne (string key)
	{
		Menuscript menu = StartGame ();
		menu.level5 ();
		// Calling level5 and loading scene 2 first means the back key starts away from the menu.
		// Either key must still give scene 0 and CurrentLevel 1.
		Application.LoadLevel (2);
		Engine.Step (frame);
		Scenes.Key (key);
		Assert.Equal (0, Application.loadedLevel);
		Assert.Equal (1, menu.CurrentLevel);
	}

	/// <summary>
	/// Scenes builds no keyboard menu, so the test builds one. Each image gets a GUITexture so its
	/// colour can be read.
	/// </summary>
	static Menuhandler Keyboardmenu ()
	{
		Menuhandler menu = Add<Menuhandler> ("Menu");
		menu.carshowroom = Add<GUITexture> ("carshowroom").gameObject;
		menu.fabriek = Add<GUITexture> ("fabriek").gameObject;
		menu.test = Add<GUITexture> ("test").gameObject;
		return menu;
	}

	[Theory]
	[InlineData ("r", "e")]
	[InlineData ("joystickbutton10", "joystickbutton11")]
	public void KeyboardMenuCyclesWithWrapAround (string next, string previous)
	{
		Menuhandler menu = Keyboardmenu ();
		// Next should give 2, then 3, then wrap to 1. Previous from 1 should wrap to 3, leaving
		// only test red.
		foreach (float wichone in new float[] { 2, 3, 1 }) {
			Scenes.Key (next);
			Assert.Equal (wichone, menu.wichone);
		}
		Scenes.Key (previous);
		Assert.Equal (3, menu.wichone);
		Assert.Equal (Color.red, menu.test.guiTexture.color);
		Assert.Equal (Color.grey, menu.carshowroom.guiTexture.color);
		Assert.Equal (Color.grey, menu.fabriek.guiTexture.color);
	}

	[Theory]
	[InlineData ("space", 1, 1)]
	[InlineData ("space", 3, 2)]
	[InlineData ("joystickbutton0", 1, 1)]
	[InlineData ("joystickbutton0", 2, 2)]
	public void KeyboardMenuLoadsTheChoice (string key, float wichone, int level)
	{
		// In these cases choice 1 loads scene 1, and choices 2 and 3 both load scene 2.
		Keyboardmenu ().wichone = wichone;
		Scenes.Key (key);
		Assert.Equal (level, Application.loadedLevel);
	}

	[Fact]
	public void FactoryButtonLoadsOnlyWithTheLeftButtonHeld ()
	{
		GameObject button = Add<Menusbuttonfactory> ("Factorybutton").gameObject;
		button.SendMessage ("OnMouseOver", null);
		Engine.Step (frame);
		Assert.Equal (0, Application.loadedLevel);
		// Mouse-over alone must not load. With mouse 0 held, GetMouseButton(0) is true and scene 2
		// loads.
		Engine.Press ("mouse 0");
		button.SendMessage ("OnMouseOver", null);
		Engine.Step (frame);
		Assert.Equal (2, Application.loadedLevel);
	}
}
