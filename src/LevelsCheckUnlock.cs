/*
 * Holds a static key string and a static int array, shared without any instance.
 */
using UnityEngine;

public class LevelsCheckUnlock : MonoBehaviour {
			public static string levelsUnlocked="LevelsUnlocked";
			public static int[] unlocksLevels;
}
