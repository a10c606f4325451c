using UnityEngine;

public class GameConfigs2015 {

	/// <summary>
	/// Asks the Android activity to share the game.
	/// </summary>
	public static void shareNew () {
		new AndroidJavaClass("com.example.passmsg.MainActivity").CallStatic("shareNew");
	}
}
