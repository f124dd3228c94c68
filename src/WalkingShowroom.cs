/*
 * Adds no behaviour: Start and Update are empty.
 */
using UnityEngine;

public class WalkingShowroom : MonoBehaviour
{
	void Start ()
	{
	
	}
	
	void Update ()
	{
	
	}
}
