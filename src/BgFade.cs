using UnityEngine;

/// <summary>
/// Sits on "BgFadeObj", a full-screen GUITexture; FadeOut makes it opaque within the 0.3 seconds
/// that the pages wait before they load the next scene.
/// </summary>
public class BgFade : MonoBehaviour {

	public void FadeOut () {
		iTween.FadeTo(gameObject, iTween.Hash("alpha", 1, "time", 0.25f, "delay", 0));
	}
}
