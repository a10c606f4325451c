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
		using (AndroidJavaClass activity = new AndroidJavaClass("com.example.passmsg.MainActivity"))
			activity.CallStatic("GPLUS", "false");
	}
}
