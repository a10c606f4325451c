using UnityEngine;

/// <summary>
/// The scores and progress of the level being played, shared between the scenes.
/// </summary>
public class Status {
	public static int currentlevel;
	public static int zombieCount;
	public static int levelScore;
	public static int totalScore;
	public static int pointsScore;
	public static int bonus;
	public static int headShotsScore;
}
