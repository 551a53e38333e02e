using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: builds the scene, runs one frame so that every Start has run, then plays what is
/// typed: a number runs that many frames, "name.method [argument]" is a click, "show" prints the
/// screen.
/// </summary>
public class Program
{
	static void Main ()
	{
		Scene scene = new Scene ();
		scene.Run (1);
		string line;
		while ((line = Console.ReadLine ()) != null) {
			line = line.Trim ();
			if (int.TryParse (line, out int frames)) scene.Run (frames);
			else if (line == "show") Show (scene);
			else if (line != "") Click (scene, line);
		}
	}

	// Everything before the last dot is the name of an object; the method is looked for on its
	// components, then on the object itself.
	static void Click (Scene scene, string line)
	{
		string[] words = line.Split (' ', 2);
		int dot = words [0].LastIndexOf ('.');
		string name = words [0].Substring (0, Math.Max (dot, 0));
		string method = words [0].Substring (dot + 1);
		object[] args = words.Length > 1 ? new object[] { Parse (words [1]) } : new object[0];
		List<object> targets = new List<object> ();
		if (name == "ads") targets.Add (scene.ads);
		foreach (GameObject holder in scene.objects) {
			if (holder.name == name) targets.AddRange (holder.components);
		}
		targets.AddRange (scene.placeholders.FindAll (placeholder => placeholder.name == name));
		foreach (object target in targets) {
			foreach (MethodInfo found in target.GetType ().GetMethods ()) {
				ParameterInfo[] parameters = found.GetParameters ();
				if (found.Name == method && !found.IsGenericMethod && parameters.Length == args.Length
					&& (args.Length == 0 || parameters [0].ParameterType.IsInstanceOfType (args [0]))) {
					found.Invoke (target, args);
					return;
				}
			}
		}
		Console.WriteLine ("unknown: " + line);
	}

	static object Parse (string word)
	{
		if (int.TryParse (word, out int number)) return number;
		if (bool.TryParse (word, out bool flag)) return flag;
		return word;
	}

	// The active panels and art, the texts that are not empty, and each animator's state.
	static void Show (Scene scene)
	{
		List<string> shown = new List<string> ();
		List<GameObject> animated = new List<GameObject> (scene.objects);
		foreach (UnityEngine.Object placeholder in scene.placeholders) {
			if (placeholder is GameObject panel) {
				if (panel.activeSelf) shown.Add (panel.name);
				animated.Add (panel);
			}
			if (placeholder is Text text && !string.IsNullOrEmpty (text.text)) Console.WriteLine (text.name + ": " + text.text);
		}
		Console.WriteLine ("shown: " + string.Join (", ", shown));
		foreach (GameObject holder in animated) {
			Animator animator = holder.GetComponent<Animator> ();
			if (animator == null || animator.state == null && animator.bools.Count == 0) continue;
			string bools = "";
			foreach (KeyValuePair<string, bool> pair in animator.bools) bools += " " + pair.Key + "=" + pair.Value;
			Console.WriteLine (holder.name + ":" + (animator.state == null ? "" : " " + animator.state) + bools + (animator.trigger == null ? "" : " trigger " + animator.trigger));
		}
	}
}
