/*
 * Keeps the object's yaw between 77 and 220 degrees. Start sets it to 147.6232, and LateUpdate
 * clamps it after every Update.
 */
using UnityEngine;

public class CapDiveRotation : MonoBehaviour {
	float MinClamp = 77;
	float MaxClamp = 220;
	float yrot = 147.6232f;
	
	void Start () {
		transform.eulerAngles = new Vector3 (transform.eulerAngles.x, yrot, transform.eulerAngles.z);
	}
	
	// Update is called once per frame
	void Update () {
	}


	/// <summary>
	/// eulerAngles.y is read as 0–360, so a yaw of 350 clamps to 220 and a yaw of 10 clamps to 77.
	/// </summary>
	void LateUpdate(){

				transform.eulerAngles = new Vector3 (transform.eulerAngles.x,
	                                    Mathf.Clamp (transform.eulerAngles.y, MinClamp, MaxClamp), transform.eulerAngles.z
					);
	}


}
