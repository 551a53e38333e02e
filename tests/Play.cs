using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

// The engine's PlayerPrefs and the console are shared by every scene.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds the scene through the example's code and plays it as the host does.
/// </summary>
static class Play
{
	public static StringWriter output;

	// Builds the scene and runs one frame, so that every Start has run.
	public static Scene Build (string lang = "en_US.UTF-8")
	{
		Environment.SetEnvironmentVariable ("LANG", lang);
		output = new StringWriter ();
		Console.SetOut (output);
		Scene scene = new Scene ();
		scene.Run (1);
		return scene;
	}

	public static string Shown (Scene scene)
	{
		return scene.Get<language> ("language").end.text;
	}

	// The encounters that round can start and are running.
	public static List<MonoBehaviour> Running (Scene scene)
	{
		round round = scene.Get<round> ("round");
		return typeof(round).GetFields ().Select (f => f.GetValue (round)).OfType<MonoBehaviour> ()
			.Where (encounter => (bool)encounter.GetType ().GetField ("isAct").GetValue (encounter)).ToList ();
	}

	// Presses the key of one digit on the keypad.
	public static void Press (spass keypad, int digit)
	{
		typeof(spass).GetMethod ("AddDigit" + digit).Invoke (keypad, null);
	}
}
