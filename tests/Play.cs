using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Starts each test from a fresh state, plays the scenes as the example does and fails the test
/// where a script threw.
/// </summary>
public abstract class Play : IDisposable
{
	readonly StringWriter printed = new StringWriter();

	protected Play()
	{
		PlayerPrefs.DeleteAll();
		Status.currentlevel = Status.zombieCount = Status.levelScore = Status.totalScore = Status.pointsScore = Status.bonus = Status.headShotsScore = 0;
		Loading.levelName = "Loading";
		TestTimer.time1 = 0;
		GoogleIAB.ownedForTests = productId => false;
		PlayerLoop.exceptions = 0;
		Console.SetOut(printed);
	}

	public void Dispose()
	{
		Assert.Equal(0, PlayerLoop.exceptions);
	}

	protected static string Scene { get { return Application.loadedLevelName; } }

	/// <summary>The scenes loaded since the test began, in order.</summary>
	protected string[] Loaded
	{
		get { return Lines().Where(line => line.StartsWith("Scene ")).Select(line => line.Substring(6)).ToArray(); }
	}

	protected int Count(string printedText)
	{
		return Lines().Count(line => line.Contains(printedText));
	}

	protected static void Open(string scene)
	{
		Scenes.Start(scene);
		Run(3);
	}

	protected static void Tap(string name, float seconds = 3)
	{
		Assert.True(Scenes.Tap(name), name + " can't be tapped");
		Run(seconds);
	}

	protected static void Run(float seconds)
	{
		PlayerLoop.Run(seconds);
	}

	protected static GameObject Find(string name)
	{
		return GameObject.Find(name);
	}

	string[] Lines()
	{
		return printed.ToString().Split('\n').Select(line => line.TrimEnd('\r')).ToArray();
	}
}
