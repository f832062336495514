// Plays the host's part at the start, as the engine does: the first scene's object named
// "Controller" carries Controller and an AudioSource; frames run until MainMenu opens.
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Host.scenes = new[] { "Controller", "MainMenu", "Selection", "Location" };
		Host.Reset();
		GameObject controller = new GameObject("Controller");
		controller.AddComponent<Controller>();
		controller.AddComponent<AudioSource>();

		// Controller.Start runs in the first frame; a scene asked for opens as the next frame begins.
		Host.Frame(0.1f);
		float started = Time.time, opened = started;
		while (Application.loadedLevelName != "MainMenu" && Time.time < 60)
		{
			opened = Time.time;
			Host.Frame(0.1f);
		}
		Console.WriteLine("Scene opened: " + Application.loadedLevelName + " after " + (opened - started).ToString("F1") + " s");
		Console.WriteLine("Money: " + Controller.totalAmount.ToString("F0"));
		Console.WriteLine("Car: " + Controller.Player);
		Console.WriteLine("Music: " + (controller.audio.isPlaying ? "playing" : "stopped"));
		Console.WriteLine("Controller kept: " + (GameObject.Find("Controller") != null));
	}
}
