using System.Linq;
using UnityEngine;

/// <summary>
/// Does the engine's part for the scenes of this code: builds each scene's objects with what the
/// Inspector sets, as the player loop's scene builder, and taps objects by name. The example and the
/// tests both play the scenes through it.
/// </summary>
public static class Scenes
{
	/// <summary>Blank placeholder art.</summary>
	static readonly Texture blank = new Texture();

	/// <summary>True once a scene that is not part of this code was asked for.</summary>
	public static bool outside;

	public static void Start(string scene)
	{
		outside = false;
		PlayerLoop.sceneBuilder = Build;
		PlayerLoop.Load(scene);
	}

	/// <summary>Taps the centre of the object's screen rect, where it is active and on screen.</summary>
	public static bool Tap(string name)
	{
		GameObject target = GameObject.Find(name);
		if (!target)
		{
			Debug.Log(name + " can't be tapped: inactive or absent");
			return false;
		}
		Rect rect = target.guiTexture.GetScreenRect();
		Vector2 centre = new Vector2(rect.x + rect.width / 2, rect.y + rect.height / 2);
		if (centre.x < 0 || centre.x >= Screen.width || centre.y < 0 || centre.y >= Screen.height)
		{
			Debug.Log(name + " can't be tapped: off screen");
			return false;
		}
		Debug.Log("Tap " + name);
		PlayerLoop.Tap(centre);
		return true;
	}

	static void Build(string scene)
	{
		if (!Fill(scene))
		{
			outside = true;
			Debug.Log("Scene " + scene + " is not part of this code");
			return;
		}
		Debug.Log("Scene " + scene);
		GameObject fade = Add("BgFadeObj", 0, 0, Screen.width, Screen.height);
		fade.guiTexture.color = new Color(0, 0, 0, 0);
		fade.AddComponent<BgFade>();
		new GameObject("TestTimer").AddComponent<TestTimer>();
		new GameObject("gameConfigs").AddComponent<gameConfigs>();
	}

	static bool Fill(string scene)
	{
		switch (scene)
		{
			case "MenuPage":
				Lay("ShooterBg menuButtonStrip downStrip Title_1 whiteStrip", "PlayBtn SettingsBtn MGames store");
				MenuPage menu = Script<MenuPage>();
				menu.sniperDutyTitle = Add("sniperDutyTitle").guiTexture;
				menu.tagetTitle = Add("tagetTitle").guiTexture;
				menu._3dTitle = Add("_3dTitle").guiTexture;
				menu.targetObj = Add("targetObj");
				return true;
			case "SettingPage":
				Lay("Title OBMENO SoundBtn BoardBg menuButtonStrip downStrip", "BackBtn HomeBtn MoreGameBtn");
				Script<SettingPage>();
				return true;
			case "Store":
				Lay("downStrip UpStrip whiteStrip NoAds ulLevel&Guns Title BoardBg", "BackBtn HomeBtn NoAdsBuyBtn GunsAndLevelsBuyBtn moreGames");
				Script<StorePage>();
				return true;
			case "UpgradePage":
				Lay("Lock2 GunTitle bar healthProgressBar UpStrip downStrip UnlockMessage gun1Info gun2Info gun3Info gun4Info gun5Info HealthBar Title smallBoardBg", "BackBtn HomeBtn moreGames ScrollPrewBtn ScrollNextBtn NextBtn");
				Add("Guns", 0, 0.5f, 100, 100);
				UpgradePage upgrade = Script<UpgradePage>();
				upgrade.gunTitlesArray = Blanks(5);
				upgrade.gunUnlockMessage = Blanks(4);
				return true;
			case "MissionSelectPage":
				Lay("downStrip UpStrip Title BoardBg Lock2 Mission1Text Mission2Text Mission3Text Mission4Text Mission5Text Mission6Text Mission7Text Mission8Text Mission9Text Mission10Text Mission11Text Mission12Text", "BackBtn HomeBtn moreGames ScrollPrewBtn ScrollNextBtn");
				GameObject levels = Add("Levels", 0.36f, 0.4f, 100, 100);
				for (int mission = 1; mission <= 12; mission++)
				{
					GameObject tile = Add("M" + mission, 0, 0, 300, 200);
					tile.transform.parent = levels.transform;
					tile.transform.localPosition = new Vector3(mission - 1, 0, 0);
				}
				Script<MissionSelectPage1>().titleImage = Blanks(12);
				return true;
			case "Loading":
				Lay("menuBg", "");
				Script<Loading>();
				return true;
			case "LevelCompletePage":
				Lay("Mission Complete MissionRewardText BonusText HeadShotText whiteStrip menuButtonStrip downStrip Star1 Star2 Star3", "NextLevelBtn RetryBtn HomeBtn MoreGameBtn FaceBook");
				Script<LevelCompletPage>().guiStyle = new GUIStyle();
				return true;
			case "LevelFailPage":
				Lay("Text whiteStrip menuButtonStrip downStrip borderBg", "RetryBtn HomeBtn MoreGameBtn");
				Script<LevelFailPage>();
				return true;
			case "GameWin":
				// GameWin moves its buttons to places of its own, Retry and Next almost on one spot:
				// this width puts Next's centre outside Retry.
				Lay("LevelCompletBg Title BoardBg InnerBg Charactor ScoreTexts", "NextLevelBtn RetryBtn HomeBtn MoreGameBtn FaceBook");
				GameObject.Find("NextLevelBtn").guiTexture.pixelInset.width = 300;
				Script<GameWin>().guiStyle = new GUIStyle();
				return true;
		}
		if (!Enumerable.Range(1, 12).Any(level => scene == "level" + level))
			return false;
		// Killing the zombies is gameplay, not part of this code: the host gives Status.zombieCount.
		Script<ZombieTarget>().ZombiesTarget = 10;
		return true;
	}

	/// <summary>Lays the shown objects out of the way and the tapped ones in a row that overlaps nothing.</summary>
	static void Lay(string shown, string tapped)
	{
		foreach (string name in shown.Split(' '))
			Add(name);
		string[] buttons = tapped.Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
		for (int i = 0; i < buttons.Length; i++)
			Add(buttons[i], 0.02f + 0.12f * i, 0.02f, 120, 80);
	}

	static GameObject Add(string name, float x = 0.5f, float y = 0.5f, float width = 100, float height = 100)
	{
		GameObject made = new GameObject(name);
		made.transform.position = new Vector3(x, y, 0);
		GUITexture texture = made.AddComponent<GUITexture>();
		texture.texture = blank;
		texture.pixelInset = new Rect(0, 0, width, height);
		return made;
	}

	static T Script<T>() where T : MonoBehaviour, new()
	{
		return new GameObject(typeof(T).Name).AddComponent<T>();
	}

	static Texture[] Blanks(int count)
	{
		return Enumerable.Repeat(blank, count).ToArray();
	}
}
