// Stand-in for the Unity engine: objects, their components and the transform.
// Positions and rotations are kept in world space; a parent is only a reference.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Base of everything the engine owns.
	/// </summary>
	public class Object
	{
		public string name;

		/// <summary>
		/// Removes a GameObject at the end of the frame.
		/// </summary>
		public static void Destroy (Object obj)
		{
			Engine.doomed.Add ((GameObject)obj);
		}

		public static void DontDestroyOnLoad (Object target)
		{
			((GameObject)target).kept = true;
		}
	}

	/// <summary>
	/// An object in the scene, with a Transform and the components added to it.
	/// </summary>
	public class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		public bool activeSelf { get; private set; } = true;
		internal bool kept;
		readonly List<Component> components = new List<Component> ();
		public readonly Transform transform;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		public static GameObject Find (string name)
		{
			return Engine.objects.Find (o => o.activeSelf && o.name == name);
		}

		public T GetComponent<T> () where T : Component
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		internal IEnumerable<MonoBehaviour> scripts => components.OfType<MonoBehaviour> ();

		/// <summary>
		/// Calls the method of that name on each script of an active object, as the engine delivers events.
		/// </summary>
		public void SendMessage (string methodName, object value)
		{
			if (activeSelf)
				foreach (MonoBehaviour script in scripts.ToList ())
					script.Call (methodName, value);
		}

		public Renderer renderer => GetComponent<Renderer> ();
		public Rigidbody rigidbody => GetComponent<Rigidbody> ();
		public Light light => GetComponent<Light> ();
		public AudioSource audio => GetComponent<AudioSource> ();
		public GUITexture guiTexture => GetComponent<GUITexture> ();
		public Camera camera => GetComponent<Camera> ();
	}

	/// <summary>
	/// A part of a GameObject.
	/// </summary>
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public AudioSource audio => gameObject.audio;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public Light light => gameObject.light;

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	/// <summary>
	/// A component that can be switched off.
	/// </summary>
	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	/// <summary>
	/// A script; the engine calls its Start, Update, LateUpdate, OnGUI and event methods by name.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print (object message)
		{
			Debug.Log (message);
		}

		/// <summary>
		/// Calls the named method if the script has one; an exception is logged, as the engine does.
		/// </summary>
		internal void Call (string method, params object[] args)
		{
			MethodInfo info = GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try {
				info?.Invoke (this, args.Take (info.GetParameters ().Length).ToArray ());
			} catch (TargetInvocationException e) {
				Console.WriteLine (e.InnerException);
			}
		}
	}

	/// <summary>
	/// Position, rotation and scale of an object.
	/// </summary>
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Transform parent;

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler (value); }
		}

		public Vector3 forward => rotation * Vector3.forward;

		/// <summary>
		/// Turns about the object's own axes.
		/// </summary>
		public void Rotate (Vector3 eulerAngles)
		{
			rotation = (rotation * Quaternion.Euler (eulerAngles)).normalized;
		}

		public void Rotate (float xAngle, float yAngle, float zAngle)
		{
			Rotate (new Vector3 (xAngle, yAngle, zAngle));
		}

		public void Translate (Vector3 translation, Space relativeTo)
		{
			position += translation;
		}

		public Vector3 TransformDirection (Vector3 direction)
		{
			return rotation * direction;
		}
	}
}
