// Stand-in for the Appodeal ad service: no ad is served, each call is printed.
using UnityEngine;

namespace AppodealAds.Unity.Api
{
	public class Appodeal
	{
		public static void show(int adTypes)
		{
			Debug.Log("Appodeal.show(" + adTypes + ")");
		}
	}
}

namespace AppodealAds.Unity.Common
{
	// The SDK's listener types live here and the game uses none; one type must stand here so that
	// `using AppodealAds.Unity.Common;` resolves.
	class Placeholder
	{
	}
}
