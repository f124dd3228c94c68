/*
 * Lets the player switch six lamps together with B while within 6 units, and shows a prompt while
 * in range. Update writes lampaan to every lamp's light each frame, so setting lampaan from
 * another script also takes effect.
 */
using UnityEngine;

public class Lichtscript : MonoBehaviour
{
	public GameObject Player;
	public float distance;
	public GameObject lamp1;
	public GameObject lamp2;
	public GameObject lamp3;
	public GameObject lamp4;
	public GameObject lamp5;
	public GameObject lamp6;
	public bool lampaan = true;

	void Start ()
	{
	
	}
	
	void Update ()
	{		
		distance = Vector3.Distance(transform.position, Player.transform.position);

		if (lampaan == false)
		  {
				lamp1.light.enabled = false;
				lamp2.light.enabled = false;
				lamp3.light.enabled = false;
				lamp4.light.enabled = false;
				lamp5.light.enabled = false;
				lamp6.light.enabled = false;
		  }

		if (lampaan == true)
		{
				lamp1.light.enabled = true;
				lamp2.light.enabled = true;
				lamp3.light.enabled = true;
				lamp4.light.enabled = true;
				lamp5.light.enabled = true;
				lamp6.light.enabled = true;
		}


		// The toggle runs after the lamp writes above, so the lights change on the frame after the
		// key press.
		if (distance < 6f && (Input.GetKeyDown ("b"))) {
						Debug.Log ("penis");
						lampaan = !lampaan;
		}

	}
	void OnGUI()
	{
		if (distance < 6f) {
			GUI.Label (new Rect (Screen.width / 2, Screen.height / 2, 200, 200), "Press B to turn on/off the lights");
						}
	}
}
