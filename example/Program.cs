/*
 * Plays one scene without a screen. Leading NAME=VALUE arguments preset game state, the next
 * argument names the scene, and each later argument is a wait, another setting or a tap, with
 * three seconds of frames run after each. Steps stop once Scenes.outside is set. It then prints
 * PlayerPrefs and the labels from the last OnGUI pass.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Plays the game's scenes from the command line:
/// dotnet run --project example -- [NAME=VALUE ...] SCENE [STEP ...]
/// </summary>
public static class Program
{
	public static int Main(string[] args)
	{
		int next = 0;
		// Only leading arguments that contain '=' count as settings, so the first one without '='
		// is the scene name.
		while (next < args.Length && args[next].Contains('='))
			Set(args[next++]);
		if (next == args.Length)
		{
			Console.WriteLine("usage: dotnet run --project example -- [NAME=VALUE ...] SCENE [STEP ...]");
			return 1;
		}
		Scenes.Start(args[next++]);
		// Three seconds at the fixed 0.02 deltaTime is Math.Round(3 / 0.02) = 150 frames.
		PlayerLoop.Run(3);
		for (; next < args.Length && !Scenes.outside; next++)
		{
			string step = args[next];
			if (step.StartsWith("wait:"))
				PlayerLoop.Run(float.Parse(step.Substring(5), CultureInfo.InvariantCulture));
			else if (step.Contains('='))
				Set(step);
			else
				Scenes.Tap(step);
			PlayerLoop.Run(3);
		}
		Console.WriteLine("PlayerPrefs:");
		foreach (KeyValuePair<string, object> pref in PlayerPrefs.all)
			Console.WriteLine("  " + pref.Key + " " + Convert.ToString(pref.Value, CultureInfo.InvariantCulture));
		Console.WriteLine("Labels: " + string.Join(" ", PlayerLoop.labels));
		return 0;
	}

	/// <summary>Class.member=VALUE sets a static member of a game class; any other NAME is a PlayerPrefs key.</summary>
	static void Set(string pair)
	{
		// The split is at the first '=', so "a=b=c" sets name "a" to value "b=c".
		string name = pair.Substring(0, pair.IndexOf('=')), value = pair.Substring(pair.IndexOf('=') + 1);
		string[] parts = name.Split('.');
		// Exactly one dot selects a public static field, as in "Status.currentlevel=3". Any other
		// name is a PlayerPrefs key, stored as an int when the value parses as one.
		if (parts.Length == 2)
		{
			FieldInfo field = typeof(Status).Assembly.GetType(parts[0])?.GetField(parts[1], BindingFlags.Public | BindingFlags.Static);
			if (field == null)
				Console.WriteLine(name + " is not a static member of a game class");
			else
				field.SetValue(null, Convert.ChangeType(value, field.FieldType, CultureInfo.InvariantCulture));
		}
		else if (int.TryParse(value, out int number))
			PlayerPrefs.SetInt(name, number);
		else
			PlayerPrefs.SetString(name, value);
	}
}
