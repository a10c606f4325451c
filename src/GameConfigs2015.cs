using UnityEngine;

public class GameConfigs2015 {

	/// <summary>
	/// Asks the Android activity to share the game.
	/// </summary>
	public static void shareNew () {
		using (AndroidJavaClass activity = new AndroidJavaClass("com.example.passmsg.MainActivity"))
			activity.CallStatic("shareNew");
	}
}
