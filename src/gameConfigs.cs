using UnityEngine;

public class gameConfigs : MonoBehaviour {

	public static gameConfigs mee;

	void Awake () {
		mee = this;
	}

	/// <summary>
	/// Tells the Android activity to hide the G+ bar; the pages show it again with "true".
	/// </summary>
	public void hideGplusBar () {
		new AndroidJavaClass("com.example.passmsg.MainActivity").CallStatic("GPLUS", "false");
	}
}
