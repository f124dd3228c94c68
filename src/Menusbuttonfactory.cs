/*
 * Loads scene 2 on every frame the mouse is over this object with the left button held.
 */
using UnityEngine;

public class Menusbuttonfactory : MonoBehaviour
{
	void Start ()
	{
	
	}
	
	void Update ()
	{
	
	}

	void OnMouseOver()
		{if (Input.GetMouseButton(0)) {
			Debug.Log("factory");
			Application.LoadLevel (2);}}
}
