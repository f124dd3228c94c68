// Stand-in for the Unity engine: the components the scripts use. Nothing is rendered or played;
// each keeps the state that the scripts set and the host reads back.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Makes an object touchable by gaze and by casts.
	/// </summary>
	public class Collider : Component
	{
	}

	/// <summary>
	/// What an OnCollisionEnter or OnCollisionExit is about.
	/// </summary>
	public class Collision
	{
		public readonly GameObject gameObject;

		public Collision (GameObject gameObject)
		{
			this.gameObject = gameObject;
		}
	}

	/// <summary>
	/// Holds an animation's bool parameters.
	/// </summary>
	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool> ();

		public void SetBool (string name, bool value)
		{
			bools[name] = value;
		}

		public bool GetBool (string name)
		{
			return bools.TryGetValue (name, out bool value) && value;
		}
	}

	/// <summary>
	/// A sound source that plays or not.
	/// </summary>
	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
		}

		public void Stop ()
		{
			isPlaying = false;
		}
	}

	/// <summary>
	/// A lamp, lit while enabled.
	/// </summary>
	public class Light : Behaviour
	{
	}

	/// <summary>
	/// A flat menu image.
	/// </summary>
	public class GUITexture : Behaviour
	{
		public Color color;
	}

	/// <summary>
	/// Colour of a drawn surface.
	/// </summary>
	public class Material
	{
		public Color color;
	}

	/// <summary>
	/// Draws an object; isVisible is set by the host, as there is no renderer.
	/// </summary>
	public class Renderer : Component
	{
		public Material material = new Material ();
		public bool isVisible;
	}

	/// <summary>
	/// A body that moves by its velocity each frame unless kinematic.
	/// </summary>
	public class Rigidbody : Component
	{
		public bool isKinematic;
		public bool useGravity = true;
		public Vector3 velocity;

		public bool IsSleeping ()
		{
			return velocity == new Vector3 ();
		}
	}

	/// <summary>
	/// A view with the engine's default 60 degree field of view.
	/// </summary>
	public class Camera : Behaviour
	{
		/// <summary>
		/// The ray from the camera through a point given in 0 to 1 of the screen.
		/// </summary>
		public Ray ViewportPointToRay (Vector3 position)
		{
			float tan = (float)Math.Tan (Math.PI / 6);
			Vector3 local = new Vector3 ((position.x * 2 - 1) * tan * Screen.width / Screen.height, (position.y * 2 - 1) * tan, 1);
			return new Ray { direction = (transform.rotation * local).normalized };
		}
	}

	/// <summary>
	/// Text shown in the world.
	/// </summary>
	public class TextMesh : Component
	{
		public string text;
	}
}
