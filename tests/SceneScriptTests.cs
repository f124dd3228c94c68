using UnityEngine;
using Xunit;

/// <summary>
/// The showroom and factory scripts, each joined as a scene joins it.
/// </summary>
public class SceneScriptTests : World
{
	[Theory]
	[InlineData ("b")]
	[InlineData ("joystickbutton1")]
	public void MachineDoorsOpenCloseAndOpenAgain (string key)
	{
		Machinescript machine = Add<Machinescript> ("Machine");
		machine.Player = Add<Transform> ("Player", 3).gameObject;
		machine.Deurlinks = Add<Transform> ("Deurlinks").gameObject;
		machine.Deurrechts = Add<Transform> ("Deurrechts").gameObject;
		machine.Deurlinks.transform.eulerAngles = machine.Deurrechts.transform.eulerAngles = new Vector3 (270, 0, 0);
		foreach (bool open in new[] { true, false, true }) {
			Scenes.Key (key);
			Engine.Step (frame, 600);
			float y = machine.Deurlinks.transform.eulerAngles.y;
			Assert.Equal (open, machine.doorsfullyopenend);
			Assert.False (machine.openingdoors);
			Assert.True (open ? y > 91 && y < 92 : y > 359 || y < 1);
		}
	}
}
