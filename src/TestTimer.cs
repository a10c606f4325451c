using UnityEngine;

/// <summary>
/// Counts the seconds played; the result pages show an ad once time1 reaches 60 and reset it.
/// </summary>
public class TestTimer : MonoBehaviour {

	public static float time1;
	public static TestTimer instance;

	void Awake () {
		instance = this;
	}

	void Update () {
		time1 += Time.deltaTime;
	}

	public void ResetTimer () {
		time1 = 0;
	}
}
