/*
 * Counts Killtimer down each frame, and once it drops below zero it shows Lookat and destroys this
 * object; Start hides any paricles and, whether or not paricles is set, hides Lookat.
 */
using UnityEngine;

public class Killovertime : MonoBehaviour
{
	public float Killtimer;
	public GameObject Lookat;
	public GameObject paricles;
	
	void Start ()
	{
		if (paricles == null) {
		} else
		paricles.SetActive(false);
			Lookat.SetActive (false);
	}
	
	void Update ()
	{
		Killtimer -= Time.deltaTime;
		if (Killtimer < 0) {
			Lookat.SetActive (true);
			Destroy(gameObject);
		}
	}
}
