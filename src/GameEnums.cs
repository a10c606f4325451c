using UnityEngine;

public class GameEnums {
			/// <summary>
			/// PlayerPrefs key names for the saved progress.
			/// </summary>
			public static string TotalUnlockedMissions="TotalUnlockedMissions";
			public static string unlockdGuns="unlockdGuns";
			public static string currentGunActive="currentGunActive";
			public static string playerHealth="playerHealth";
			public static string NoAdsDone="NoAdsDone";
}
