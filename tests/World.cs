using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// The engine's state is static: each test starts from an empty world.
/// </summary>
public abstract class World
{
	protected const float frame = Scenes.frame;

	protected World ()
	{
		Engine.Reset ();
	}

	protected static T Add<T> (string name, float x = 0, float y = 0, float z = 0) where T : Component, new ()
	{
		GameObject made = new GameObject (name);
		made.transform.position = new Vector3 (x, y, z);
		return made.AddComponent<T> ();
	}
}
