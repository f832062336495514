// The engine's state is static: tests run one at a time, each on a clean engine, and put in place
// the objects that a job's scene would hold.
using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Scene
{
	protected Scene()
	{
		Host.scenes = new[] { "Controller", "MainMenu", "Selection", "Level_01", "Level_02", "Level_03", "Level_04", "Location" };
		Host.Reset();
		Controller.showingQuestion = false;
		Controller.canPlay = false;
		Player_Handle.crashed = false;
		Player_Handle2.crashed = false;
	}

	/// <summary>A scene object with the component and an AudioSource, as the scene holds it.</summary>
	protected static T Make<T>(string name = "Object") where T : MonoBehaviour, new()
	{
		GameObject go = new GameObject(name);
		go.AddComponent<AudioSource>();
		return go.AddComponent<T>();
	}

	/// <summary>A prefab asset with the given components.</summary>
	protected static GameObject Prefab(string name, params Type[] components)
	{
		GameObject go = Host.Prefab(name);
		foreach (Type t in components) go.AddComponent(t);
		return go;
	}

	protected static GameObject Clone(string name)
	{
		return GameObject.Find(name + "(Clone)");
	}

	protected static void Click(float x, float y)
	{
		GUI.click = new Vector2(x, y);
		Host.Frame();
	}
}
