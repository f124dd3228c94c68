/*
 * Sets localScale to SizeX, SizeY and SizeZ every frame, overriding any scale set elsewhere.
 */
using UnityEngine;

public class Resizescript : MonoBehaviour
{
	public float SizeX;
	public float SizeY;
	public float SizeZ;

	void Start ()
	{
	
	}
	
	void Update ()
	{
		transform.localScale = new Vector3 (SizeX, SizeY, SizeZ);
	}
}
