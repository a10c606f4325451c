/*
 * Builds a level-win screen out of scene GUITextures. Start sizes them to the screen and slides
 * them into place with staggered iTween animations. It then advances Status.currentlevel and
 * raises the saved unlocked-missions count in PlayerPrefs. After that, Update turns each left
 * click into a hit test against the button rectangles, and those buttons load the next level,
 * replay the won level, return to the menu or share. OnGUI draws four Status counters as labels
 * over the board every GUI pass.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameWin : MonoBehaviour
{
	/// <summary>
	/// The GUITexture fields used below are filled in Start by GameObject.Find on fixed scene
	/// object names. If a name is absent, Find returns null and reading .guiTexture from it throws,
	/// so the scene must contain every looked-up object.
	/// </summary>
	GUITexture homeBtn;
	GUITexture moregameBtn;
	GUITexture retryBtn;
	GUITexture levelCompletBg;
	GUITexture title;
	GUITexture boardBg;
	GUITexture nextLevelBtn;
	GUITexture innerBg;
	GUITexture charactor;
	GUITexture scoreTexts;

	GUITexture gPlusBtn;
	GUITexture fbBtn;
	GUITexture lBoardBtn;
	GUITexture achivementBtn;

	GUITexture congratestxt;
	GUITexture greatjobtxt;

	int cLevelNum = 1;

	Vector3 _menuPos = new Vector3(0,0,1);

	/// <summary>
	/// Targets are in viewport coordinates, where x and y run 0 to 1 from the bottom-left corner.
	/// MoveTo is given only x and y, so the z values here are never applied and each object keeps
	/// its scene depth.
	/// </summary>
	Vector3 _titlePos = new Vector3(0.3f, 0.87f,5);
	Vector3 _charactorPos = new Vector3(0.65f, 0.38f,6);
	Vector3 _scoreTextsPos = new Vector3(0.3f, 0.44f,6);
	Vector3 _innerBgPos = new Vector3(0.28f, 0.4f,5);
	Vector3 _homePos = new Vector3(0.29f, 0.16f,6);
	Vector3 _nextBtnPos = new Vector3(0.61f, 0.17f,6);
	Vector3 _morePos = new Vector3(0.455f, 0.16f,6);
	Vector3 _retryPos = new Vector3(0.6f, 0.16f,6); 

	public GUIStyle guiStyle;

	private bool hidegui;

	void Start ()
	{
		cLevelNum = 1;
		levelCompletBg = GameObject.Find("LevelCompletBg").guiTexture;
		// The background's pixel inset is stretched to the full screen size in pixels.
		levelCompletBg.pixelInset = new Rect(0, 0, Screen.width, Screen.height);

		title = GameObject.Find("Title").guiTexture;
		// buttoncalculations receives the texture's current inset size plus 1280 and 480. Its
		// results, guiControl.ydashval and zval, then both divide Screen.width, so width and
		// height scale together with screen width only. Each call overwrites those shared values,
		// so every inset must be set right after its own call.
		guiControl.buttoncalculations(title.gameObject.guiTexture.pixelInset.width,title.gameObject.guiTexture.pixelInset.height,1280,480);
		title.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);

		boardBg = GameObject.Find("BoardBg").guiTexture;
		guiControl.buttoncalculations(boardBg.gameObject.guiTexture.pixelInset.width,boardBg.gameObject.guiTexture.pixelInset.height,1280,480);
		boardBg.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);

		innerBg = GameObject.Find("InnerBg").guiTexture;
		guiControl.buttoncalculations(innerBg.gameObject.guiTexture.pixelInset.width,innerBg.gameObject.guiTexture.pixelInset.height,1280,480);
		innerBg.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);

		charactor = GameObject.Find("Charactor").guiTexture;
		guiControl.buttoncalculations(charactor.gameObject.guiTexture.pixelInset.width,charactor.gameObject.guiTexture.pixelInset.height,1280,480);
		charactor.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);

		scoreTexts = GameObject.Find("ScoreTexts").guiTexture;
		guiControl.buttoncalculations(scoreTexts.gameObject.guiTexture.pixelInset.width,scoreTexts.gameObject.guiTexture.pixelInset.height,1280,480);
		scoreTexts.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);

		homeBtn = GameObject.Find("HomeBtn").guiTexture;
		// Buttons are sized from screen width alone. On a 1280-wide screen the home button becomes
		// 128 x 128 pixels, and retry becomes about 150.6 x 121.9.
		homeBtn.pixelInset = new Rect(0,0,Screen.width/10,Screen.width/10);

		moregameBtn = GameObject.Find("MoreGameBtn").guiTexture;
		moregameBtn.pixelInset = new Rect(0,0,Screen.width/10,Screen.width/10);

		retryBtn = GameObject.Find("RetryBtn").guiTexture;
		retryBtn.pixelInset = new Rect(0,0,Screen.width/8.5f,Screen.width/10.5f);

		nextLevelBtn = GameObject.Find("NextLevelBtn").guiTexture;
		fbBtn = GameObject.Find("FaceBook").guiTexture;

		// The background and board fade to full alpha and tween to zero scale over 0.8 seconds
		// after a 0.1 second delay.
		iTween.FadeTo(levelCompletBg.gameObject, iTween.Hash("alpha", 1, "time", .8f, "delay", .1f, "easetype", "easeOutQuint"));
		iTween.ScaleTo(levelCompletBg.gameObject, iTween.Hash("x", 0, "y", 0, "time", .8f, "delay", .1f, "easetype", "easeOutQuint"));

		iTween.FadeTo(boardBg.gameObject, iTween.Hash("alpha", 1, "time", .8f, "delay", .1f, "easetype", "easeOutQuint"));
		iTween.ScaleTo(boardBg.gameObject, iTween.Hash("x", 0, "y", 0, "time", .8f, "delay", .1f, "easetype", "easeOutQuint"));

		// Delays stagger the entrances: title at 0.5 s, then character, score art and inner board
		// at 0.8 s, then retry, home and more-games at 0.9, 1.0 and 1.1 s.
		iTween.MoveTo(charactor.gameObject, iTween.Hash("x", _charactorPos.x, "y", _charactorPos.y, "time", .4f, "delay", 0.8f, "easetype", "easeOutQuint"));
		iTween.MoveTo(scoreTexts.gameObject, iTween.Hash("x", _scoreTextsPos.x, "y", _scoreTextsPos.y, "time", .4f, "delay", 0.8f, "easetype", "easeOutQuint"));
		iTween.MoveTo(innerBg.gameObject, iTween.Hash("x", _innerBgPos.x, "y", _innerBgPos.y, "time", .4f, "delay", 0.8f, "easetype", "easeOutQuint"));
		iTween.MoveTo(title.gameObject, iTween.Hash("x", _titlePos.x, "y", _titlePos.y, "time", .4f, "delay", 0.5f, "easetype", "easeOutQuint"));

		iTween.MoveTo(homeBtn.gameObject, iTween.Hash("x", _homePos.x, "y", _homePos.y, "time", .4f, "delay", 1f, "easetype", "easeOutQuint"));
		iTween.MoveTo(moregameBtn.gameObject, iTween.Hash("x", _morePos.x, "y", _morePos.y, "time", .4f, "delay", 1.1f, "easetype", "easeOutQuint"));
		iTween.MoveTo(retryBtn.gameObject, iTween.Hash("x", _retryPos.x, "y", _retryPos.y, "time", .4f, "delay", 0.9f, "easetype", "easeOutQuint"));
		// The next-level button's 0.5 second move ends at about 1.3 s. When it finishes, iTween
		// calls animDone on this object.
		iTween.MoveTo(nextLevelBtn.gameObject, iTween.Hash("x", _nextBtnPos.x, "y", _nextBtnPos.y, "time", .5f, "delay", 0.8f, "easetype", "easeOutQuint", "onComplete", "animDone", "onCompleteTarget", gameObject));


		//for next level
		Status.currentlevel++;
		Debug.Log(Status.currentlevel);
		// currentlevel now names the level after the one just won. If it is above the saved count,
		// it becomes the new count: winning level 4 with 3 saved makes currentlevel 5 and stores
		// 5.
		if(Status.currentlevel > PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions))
			PlayerPrefs.SetInt(GameEnums.TotalUnlockedMissions,Status.currentlevel);
		
		// These are three independent ifs, not an else chain. Each compares against the value
		// PlayerPrefs holds at that moment, so an earlier write can affect a later check.
		if(Status.currentlevel>=3 && PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions)<2)
		{
			PlayerPrefs.SetInt(GameEnums.TotalUnlockedMissions,2);
			
		}if(Status.currentlevel>=6 && PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions)<3)
		{
			PlayerPrefs.SetInt(GameEnums.TotalUnlockedMissions,3);
			
		}if(Status.currentlevel>=9 && PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions)<4)
		{
			PlayerPrefs.SetInt(GameEnums.TotalUnlockedMissions,4);
			
		}
		
		
		print ("GameEnums.TotalUnlockedLevs : "+PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions));
		
	}

	
	void Update()
	{
		// Only the frame in which the left button goes down triggers a hit test, so holding the
		// button does not repeat the action.
		if(Input.GetMouseButtonDown(0))
		{
			MovingControls(Input.mousePosition);
		}
	}

	void MovingControls(Vector2 position)
	{
		// Each button is tested separately with screen-pixel rectangles, so a point inside two
		// rectangles would run both actions. The next level's name is handed over through the
		// static Loading.levelName before the Loading scene opens.
		if (nextLevelBtn.GetScreenRect().Contains(position)) 
		{
			Loading.levelName = "level"+Status.currentlevel;
			Application.LoadLevel("Loading");
		}

		if (retryBtn.GetScreenRect().Contains(position)) 
		{
			// Retry loads the level just won directly, without going through the Loading scene;
			// Start has already advanced currentlevel past it.
			Application.LoadLevel("level"+(Status.currentlevel-1));
		}

		if (homeBtn.GetScreenRect().Contains(position)) 
		{
			Application.LoadLevel("MenuPage");
		}

		// The share call runs on every click inside the Facebook texture, and no scene change
		// follows it.
		if (fbBtn.GetScreenRect().Contains(position)) 
		{
			GameConfigs2015.shareNew();
		}

	}



	void OnGUI()
	{
		// Labels sit at a fixed x near the middle of the screen and step down the screen by height
		// divisors. On a 1280 x 720 screen the first one lands at about (624, 236). The 1000-pixel
		// boxes are large enough that the text is not clipped.
		GUI.Label (new Rect (Screen.width/2.05f, Screen.height/3.05f,1000f, 1000f), Status.zombieCount.ToString(),guiStyle);
		GUI.Label (new Rect (Screen.width/2.05f, Screen.height/2.56f,1000f, 1000f), Status.levelScore.ToString() ,guiStyle);
		GUI.Label (new Rect (Screen.width/2.05f, Screen.height/2.25f,1000f, 1000f), Status.totalScore.ToString(),guiStyle);
		GUI.Label (new Rect (Screen.width/2.05f, Screen.height/1.97f,1000f, 1000f), Status.pointsScore.ToString() ,guiStyle);
	}
	
	IEnumerator wait()
	{
		GUI.contentColor = Color.white;
		
		
		yield return new WaitForSeconds(5);
		hidegui = true;

	}
	
}
