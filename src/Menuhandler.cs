/*
 * Handles a three-entry menu. R or joystickbutton10 moves the choice forward, and E or
 * joystickbutton11 moves it back, wrapping within 1 to 3. Space or joystickbutton0 loads the
 * chosen scene. Every frame the chosen entry's GUITexture is tinted red and the other two grey.
 */
using UnityEngine;

public class Menuhandler : MonoBehaviour
{
	public GameObject carshowroom;
	public GameObject fabriek;
	public GameObject test;
	public float wichone = 1f;

	void Start ()
	{
	
	}
	
	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.R)) {
						// Wrap-around: from 3, R gives 4, which is reset to 1; from 1, E gives 0,
						// which is set to 3.
						wichone = wichone + 1;
						if (wichone > 3) {
				wichone = 1f;
						}
		}
		if (Input.GetKeyDown (KeyCode.E)) {
			wichone = wichone - 1;
			if (wichone < 1) {
				wichone = 3f;
			}
		}

		// Entries 2 and 3 both load scene 2. Only the keyboard confirm tints the entry green
		// before loading.
		if (Input.GetKeyDown (KeyCode.Space)) {
			if(wichone == 1){
				carshowroom.guiTexture.color = Color.green;
					Application.LoadLevel (1);
			}
			if(wichone == 2){
				fabriek.guiTexture.color = Color.green;
				Application.LoadLevel (2);
			}
			if(wichone == 3){
				test.guiTexture.color = Color.green;
				Application.LoadLevel (2);
			}
		}

		if (Input.GetButtonDown ("joystickbutton10")) {
			wichone = wichone + 1;
			if (wichone > 3) {
				wichone = 1f;
			}
		}
		if (Input.GetButtonDown ("joystickbutton11")) {
			wichone = wichone - 1;
			if (wichone < 1) {
				wichone = 3f;
			}
		}

		if (Input.GetButtonDown ("joystickbutton0")) {
			if(wichone == 1){
				Application.LoadLevel (1);
			}
			if(wichone == 2){
				Application.LoadLevel (2);
			}
			if(wichone == 3){
				Application.LoadLevel (2);
			}
		}

		
		// Runs after the input checks, so the highlight already shows this frame's change.
		if (wichone == 1) {		
			carshowroom.guiTexture.color = Color.red;
			fabriek.guiTexture.color = Color.grey;
			test.guiTexture.color = Color.grey;
				}

		if (wichone == 2) {		
			fabriek.guiTexture.color = Color.red;
			test.guiTexture.color = Color.grey;
			carshowroom.guiTexture.color = Color.grey;
		}
		if (wichone == 3) {		
			test.guiTexture.color = Color.red;
			fabriek.guiTexture.color = Color.grey;
			carshowroom.guiTexture.color = Color.grey;
				}
	}
}
