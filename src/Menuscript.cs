/*
 * Keeps one object across scene loads and stores which level was chosen through level1 to level5.
 * Whenever the loaded scene is named Loadscene, Update loads the scene for CurrentLevel: 2 loads
 * 1, 3 loads 2, 4 loads 4 and 5 loads 5, while level 1 stays put. Joystickbutton8 or C resets the
 * level to 1 and loads scene 0.
 */
using UnityEngine;

public class Menuscript : MonoBehaviour
{
	public float CurrentLevel;

	void Start ()
	{
		CurrentLevel = 1;
		// Because the object survives scene loads, a level set before a scene change can still be
		// read when Loadscene starts.
		DontDestroyOnLoad (transform.gameObject);
	}

	public void level1(){
		CurrentLevel = 1;
	}
	public void level2(){
		CurrentLevel = 2;
	}
	public void level3(){
		CurrentLevel = 3;
	}
	public void level4(){
		CurrentLevel = 4;
	}
	public void level5(){
		CurrentLevel = 5;
	}

	void Update ()
	{
				if (Application.loadedLevelName == "Loadscene" && CurrentLevel == 2) {
			Application.LoadLevel (1);
				}
				if (Application.loadedLevelName == "Loadscene" && CurrentLevel == 3) {
						Application.LoadLevel (2);
				}
				if (Application.loadedLevelName == "Loadscene" && CurrentLevel == 4) {
						Application.LoadLevel (4);
				}
				if (Application.loadedLevelName == "Loadscene" && CurrentLevel == 5) {
						Application.LoadLevel (5);
				}
	
		if (Input.GetButtonDown("joystickbutton8"))
		{
			level1();
			Application.LoadLevel (0);
			CurrentLevel = 1;
		}
		
		if (Input.GetKeyDown("c"))
		{
			level1();
			Application.LoadLevel (0);
			CurrentLevel = 1;
		}
	}
}
