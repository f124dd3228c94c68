using UnityEngine;

/// <summary>
/// Once Canactivated is set, blinks the light on this object on and off every 0.7 seconds.
/// </summary>
public class FlashingLight : MonoBehaviour
{
	public bool Canactivated;
	public float timer = 0.7f;

	void Update ()
	{
		if (Canactivated) {
			timer -= Time.deltaTime;
			if (timer < 0) {
				light.enabled = !light.enabled;
				timer = 0.7f;
			}
		}
	}
}
