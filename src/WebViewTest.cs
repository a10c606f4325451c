using UnityEngine;

/// <summary>
/// The more-games web view; nothing in this code opens it, so ismoreGamesShowing stays false.
/// </summary>
public class WebViewTest : MonoBehaviour {
	public static bool ismoreGamesShowing;
}
