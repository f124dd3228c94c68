/*
 * Drives each scene script through engine frame steps and key input. World.Add builds the objects,
 * each test sets the fields a scene would fill, and the asserts check transforms, lamps, colours,
 * gravity flags and on-screen text. Helpers such as Machine, Pickable, MakeVial and Walker build
 * the shared setups, and the positions passed to Add set the distances the scripts measure. Within
 * a test, later steps rely on the state left by earlier key presses and frame steps.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The showroom and factory scripts, each joined as a scene joins it.
/// </summary>
public class SceneScriptTests : World
{
	/// <summary>
	/// Puts the machine at the origin and the player playerDistance along x, so Machine (3) puts
	/// the player 3 units away and Machine (6) puts them 6 units away.
	/// </summary>
	static Machinescript Machine (float playerDistance)
	{
		Machinescript machine = Add<Machinescript> ("Machine");
		machine.Player = Add<Transform> ("Player", playerDistance).gameObject;
		machine.Deurlinks = Add<Transform> ("Deurlinks").gameObject;
		machine.Deurrechts = Add<Transform> ("Deurrechts").gameObject;
		return machine;
	}

	[Theory]
	[InlineData ("b")]
	[InlineData ("joystickbutton1")]
	public void MachineDoorsOpenCloseAndOpenAgain (string key)
	{
		Machinescript machine = Machine (3);
		// Both doors start at x 270, and the loop expects open, then closed, then open again, each
		// after 600 frames.
		machine.Deurlinks.transform.eulerAngles = machine.Deurrechts.transform.eulerAngles = new Vector3 (270, 0, 0);
		foreach (bool open in new[] { true, false, true }) {
			Scenes.Key (key);
			Engine.Step (frame, 600);
			float y = machine.Deurlinks.transform.eulerAngles.y;
			Assert.Equal (open, machine.doorsfullyopenend);
			Assert.False (machine.openingdoors);
			// Closed is checked as y above 359 or below 1 because euler angles wrap at 360, so a
			// door back near 0 may read 359.9.
			Assert.True (open ? y > 91 && y < 92 : y > 359 || y < 1);
		}
	}

	[Fact]
	public void MachineIgnoresBFromSixUnits ()
	{
		Machinescript machine = Machine (6);
		Scenes.Key ("b");
		// The check runs right after the press with no frame stepped, so neither the opening flag
		// nor the left door's angle may change.
		Assert.False (machine.openingdoors);
		Assert.Equal (new Vector3 (), machine.Deurlinks.transform.eulerAngles);
	}

	[Fact]
	public void LightSwitchTogglesSixLampsInRangeOnly ()
	{
		Lichtscript licht = Add<Lichtscript> ("Switch");
		licht.Player = Add<Transform> ("Player", 3).gameObject;
		Light[] lamps = Enumerable.Range (1, 6).Select (i => Add<Light> ("lamp" + i)).ToArray ();
		licht.lamp1 = lamps[0].gameObject;
		licht.lamp2 = lamps[1].gameObject;
		licht.lamp3 = lamps[2].gameObject;
		licht.lamp4 = lamps[3].gameObject;
		licht.lamp5 = lamps[4].gameObject;
		licht.lamp6 = lamps[5].gameObject;
		// Console output is captured so the prompt text can be searched.
		StringWriter screen = new StringWriter ();
		Console.SetOut (screen);
		// The first press is expected to turn all six lamps off and print the prompt, and the
		// second to turn them back on.
		Scenes.Key ("b");
		Assert.All (lamps, lamp => Assert.False (lamp.enabled));
		Assert.Contains ("Press B", screen.ToString ());
		Scenes.Key ("b");
		Assert.All (lamps, lamp => Assert.True (lamp.enabled));
		// At x 6 the player is out of range, so the press is expected to change nothing and print
		// no prompt.
		licht.Player.transform.position = new Vector3 (6, 0, 0);
		// Clearing the captured text keeps the earlier prompts from satisfying DoesNotContain.
		screen.GetStringBuilder ().Clear ();
		Scenes.Key ("b");
		Assert.All (lamps, lamp => Assert.True (lamp.enabled));
		Assert.DoesNotContain ("Press B", screen.ToString ());
	}

	static Rigidbody Pickable (playergun gun, string name, bool visible)
	{
		// Each pickable sits at (0, 0, 3) with a renderer whose visibility the test chooses, and
		// it joins the gun's list in call order.
		Rigidbody body = Add<Rigidbody> (name, 0, 0, 3);
		body.gameObject.AddComponent<Renderer> ().isVisible = visible;
		gun.pickableObjects.Add (body.gameObject);
		return body;
	}

	[Theory]
	[InlineData ("e")]
	[InlineData ("joystickbutton0")]
	public void GunHoldsTheFirstVisibleObjectInFrontOfTheCameraWhileHeld (string key)
	{
		playergun gun = Add<playergun> ("Player");
		gun.pick = Add<Transform> ("Pick", 1).gameObject;
		gun.playerCam = Add<Camera> ("Camera", 0, 1).gameObject;
		// Hidden comes first but is not visible, so crate is the first visible object, and box,
		// later in the list, must stay untouched.
		Rigidbody hidden = Pickable (gun, "Hidden", false), crate = Pickable (gun, "Crate", true), box = Pickable (gun, "Box", true);
		Engine.Press (key);
		Engine.Step (frame, 60);
		Assert.True (hidden.useGravity);
		Assert.True (box.useGravity);
		Assert.False (crate.useGravity);
		// With the camera at (0, 1, 0), the point (0, 1, 1) is one unit in front of it along z.
		Assert.True (Vector3.Distance (crate.transform.position, new Vector3 (0, 1, 1)) < 0.01f);
		gun.pick.transform.position = new Vector3 (5, 0, 0);
		Engine.Release (key);
		Engine.Step (frame);
		Assert.True (crate.useGravity);
		// Setting pickupbool with no key held is expected to pick the crate up again on the next
		// frame.
		gun.pickupbool = true;
		Engine.Step (frame);
		Assert.False (crate.useGravity);
	}

	static Vial MakeVial ()
	{
		Vial vial = Add<Vial> ("Vial");
		vial.gameObject.AddComponent<Rigidbody> ();
		vial.colorchange = Add<Renderer> ("Glass").gameObject;
		// The holder is at (2, 1, 0), the position AssertSnapped expects.
		vial.snapposition = Add<Transform> ("Holder", 2, 1).gameObject;
		return vial;
	}

	static void AssertSnapped (Vial vial)
	{
		Assert.Equal (vial.snapposition.transform, vial.transform.parent);
		Assert.Equal (new Vector3 (2, 1, 0), vial.transform.position);
		Assert.True (vial.rigidbody.isKinematic);
		Assert.False (vial.rigidbody.useGravity);
	}

	[Fact]
	public void VialBlinksAndSnapsOntoItsHolder ()
	{
		Vial vial = MakeVial ();
		// Steps add up, so the colours are read at frames 39, 45 and 87, expecting white, red,
		// then white.
		Color[] seen = new[] { 39, 6, 42 }.Select (frames => {
			Engine.Step (frame, frames);
			return vial.colorchange.renderer.material.color;
		}).ToArray ();
		Assert.Equal (new[] { Color.white, Color.red, Color.white }, seen);
		GameObject holder = Add<Transform> ("Rack").gameObject;
		holder.tag = "snapposition";
		// SendMessage calls OnCollisionEnter by name. Touching the tagged rack alone leaves the
		// vial non-kinematic, and the snap is expected only on the following collision with the
		// untagged floor.
		vial.gameObject.SendMessage ("OnCollisionEnter", new Collision (holder));
		Assert.False (vial.rigidbody.isKinematic);
		vial.gameObject.SendMessage ("OnCollisionEnter", new Collision (Add<Transform> ("Floor").gameObject));
		AssertSnapped (vial);
		vial = MakeVial ();
		// A fresh vial calling SnaptoPosition directly must end in the same snapped state without
		// any collision.
		vial.SnaptoPosition ();
		AssertSnapped (vial);
	}

	[Fact]
	public void SightStartsAndStopsTheWalkAfterAboutASecondOfLooking ()
	{
		// The target sits on layer 8 at the origin, and the mask 1 << 8 selects only that layer.
		GameObject walkHit = Add<Collider> ("walkHit").gameObject;
		walkHit.layer = 8;
		Renderer marker = walkHit.AddComponent<Renderer> ();
		SightRaycasting sight = Add<SightRaycasting> ("Player", 0, 1);
		sight.hitTestLayer = 1 << 8;
		sight.textTimer = Add<TextMesh> ("Timer");
		sight.textWalking = Add<TextMesh> ("Walking");
		Vector3 down = new Vector3 (70, 0, 0);
		sight.transform.eulerAngles = down;
		// The marker is green after 55 frames of looking down and red after 65, so the switch
		// falls between the two.
		Engine.Step (frame, 55);
		Assert.Equal (Color.green, marker.material.color);
		Engine.Step (frame, 10);
		Assert.Equal (Color.red, marker.material.color);
		float z = sight.transform.position.z;
		// After looking level for 10 frames, the timer is expected to read 0, walking to be on,
		// and the player to have moved more than 0.4 along z.
		sight.transform.eulerAngles = new Vector3 ();
		Engine.Step (frame, 10);
		Assert.Equal ("0", sight.textTimer.text);
		Assert.Equal ("Walking = True", sight.textWalking.text);
		Assert.True (sight.transform.position.z > z + 0.4f);
		sight.transform.eulerAngles = down;
		// Looking down again for 65 frames is expected to stop the walk and turn the marker back
		// to green.
		Engine.Step (frame, 65);
		Assert.Equal (Color.green, marker.material.color);
		Assert.Equal ("Walking = False", sight.textWalking.text);
	}

	[Fact]
	public void KilltimerShowsLookatAndRemovesItself ()
	{
		Killovertime kill = Add<Killovertime> ("Kill");
		kill.Killtimer = 1;
		kill.Lookat = Add<Transform> ("Lookat").gameObject;
		// Both killers share one Lookat object, and the second also owns a particles object.
		Killovertime withParticles = Add<Killovertime> ("KillParticles");
		withParticles.Killtimer = 1;
		withParticles.Lookat = kill.Lookat;
		withParticles.paricles = Add<Transform> ("Particles").gameObject;
		Engine.Step (frame);
		// After one frame, Find no longer finds Lookat or the particles. After 60 more frames
		// Lookat is found again and the Kill object is gone.
		Assert.Null (GameObject.Find ("Lookat"));
		Assert.Null (GameObject.Find ("Particles"));
		Engine.Step (frame, 60);
		Assert.NotNull (GameObject.Find ("Lookat"));
		Assert.Null (GameObject.Find ("Kill"));
	}

	[Theory]
	[InlineData (50, 210.1232f)]
	[InlineData (100, 220)]
	[InlineData (-100, 77)]
	public void DiveRotationIsHeldBetween77And220 (float speed, float y)
	{
		CapDiveRotation cap = Add<CapDiveRotation> ("Diver");
		Rotateplate turn = cap.gameObject.AddComponent<Rotateplate> ();
		turn.otherrotate = true;
		turn.rotation = speed;
		// A zero step sets the start angle, which is the same for every speed. From there, speed
		// 50 adds 62.5 over 75 frames, 100 would add 125 and pass 220, and -100 would fall below
		// 77, so those two end on the bounds.
		Engine.Step (0);
		Assert.Equal (147.6232f, cap.transform.eulerAngles.y, 0.01f);
		Engine.Step (frame, 75);
		Assert.Equal (y, cap.transform.eulerAngles.y, 0.01f);
	}

	[Fact]
	public void ResizeWinsOverOtherScaleChanges ()
	{
		Resizescript resize = Add<Resizescript> ("Loading");
		resize.SizeX = 1;
		resize.SizeY = 2;
		resize.SizeZ = 3;
		resize.transform.localScale = new Vector3 (5, 5, 5);
		// One frame after localScale is set to 5, SizeX, SizeY and SizeZ are expected to be back
		// in force.
		Engine.Step (frame);
		Assert.Equal (new Vector3 (1, 2, 3), resize.transform.localScale);
	}

	[Theory]
	[InlineData (false)]
	[InlineData (true)]
	public void PlateTurnsAtItsRate (bool otherrotate)
	{
		Rotateplate plate = Add<Rotateplate> ("Plate");
		plate.otherrotate = otherrotate;
		plate.rotation = 30;
		Engine.Step (frame, 60);
		Vector3 turned = plate.transform.eulerAngles;
		// otherrotate picks the axis, y when true and z when false, and the plate turns 30 degrees
		// after 60 frames at rate 30.
		Assert.Equal (otherrotate ? 30 : 0, turned.y, 0.01f);
		Assert.Equal (otherrotate ? 0 : 30, turned.z, 0.01f);
	}

	static Playerscript Walker (int level)
	{
		Engine.scenes = Scenes.names;
		// Loading the level first makes it the current scene when the player script is added.
		Engine.Load (level);
		// The player starts at (3, 0, 0), with waypoint1 3 units away at the origin, waypoint2 at
		// (0, 0, 6) and waypoint5 3 units away along z.
		Playerscript player = Add<Playerscript> ("Player", 3);
		player.waypoint1 = Add<Transform> ("Waypoint1").transform;
		player.waypoint2 = Add<Transform> ("Waypoint2", 0, 0, 6).transform;
		player.waypoint5 = Add<Transform> ("Waypoint5", 3, 0, 3).transform;
		player.point1 = Add<Transform> ("point1").gameObject;
		player.point2 = Add<Transform> ("point2").gameObject;
		player.point1.SetActive (false);
		player.point2.SetActive (false);
		return player;
	}

	[Fact]
	public void PlayerWalksToWaypointsAndShowsTheirPointsInScene2 ()
	{
		Playerscript player = Walker (2);
		player.wichtarget = 1;
		Engine.Step (frame, 30);
		// After 30 frames the player has covered 1.5 of the 3 units to waypoint1, and 32 more
		// frames reach it and show point1.
		Assert.Equal (new Vector3 (1.5f, 0, 0), player.transform.position);
		Assert.False (player.point1.activeSelf);
		Engine.Step (frame, 32);
		Assert.True (player.point1.activeSelf);
		player.wichtarget = 2;
		Engine.Step (frame);
		// Changing the target hides point1 on the next frame, and point2 shows once the player
		// reaches waypoint2, within 121 frames.
		Assert.False (player.point1.activeSelf);
		Engine.Step (frame, 121);
		Assert.True (player.point2.activeSelf);
	}

	[Theory]
	[InlineData (5, 1.5f)]
	[InlineData (1, 0)]
	public void PlayerWalksInScene5AndStaysInScene1 (int level, float walked)
	{
		Playerscript player = Walker (level);
		player.wichtarget = 5;
		Engine.Step (frame, 30);
		// In scene 5 the player walks 1.5 toward waypoint5 along z, while scene 1 leaves the
		// player at (3, 0, 0).
		Assert.Equal (new Vector3 (3, 0, walked), player.transform.position);
	}
}
