/*
 * Runs a mission-complete screen. Start records each GUITexture's scene position, shifts most of
 * them a full screen off one edge and sizes them, then tweens them back to the recorded spots in a
 * staggered slide-in. Half a second after Start, an ad check and an Android static call run. Start
 * also advances Status.currentlevel, raises the saved mission count and unlocks a weapon tier at
 * fixed levels. Clicks are hit-tested in MovingControls to go to the upgrade page, replay the
 * level, go home, open a store search or share, while OnGUI prints three Status scores.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LevelCompletPage : MonoBehaviour
{
	GUITexture homeBtn;
	GUITexture moregameBtn;
	GUITexture retryBtn;
	GUITexture levelCompletBg;
	GUITexture mission;
	GUITexture complete;
	GUITexture faceBook;
	GUITexture whatsApp;

	GUITexture menuScreenButtonStrip;
	GUITexture whiteStrip;
	GUITexture downStrip;

	GUITexture boardBg;
	GUITexture nextLevelBtn;
	GUITexture headShotText;
	GUITexture missionRewardText;
	GUITexture star1;
	GUITexture star2;
	GUITexture star3;
	GUITexture bonusText;

	GUITexture gPlusBtn;
	GUITexture fbBtn;

	GUITexture congratestxt;
	GUITexture greatjobtxt;
	
	/// <summary>
	/// These positions are captured from the scene layout in Start and serve as the targets the
	/// slide-in tweens return to.
	/// </summary>
	Vector3 _missionPos;
	Vector3 _bonusTextPos;
	Vector3 _missionRewardtTextPos;
	Vector3 _homePos;
	Vector3 _nextBtnPos;
	Vector3 _morePos;
	Vector3 _retryPos;
	Vector3 _CompletePos;
	Vector3 _Star1Pos;
	Vector3 _Star2Pos;
	Vector3 _Star3Pos;
	Vector3 _whatsAppPos;
	Vector3 _faceBookPos;
	
	public GUIStyle guiStyle;
	
	private bool hidegui;
	
	/// <summary>
	/// The ad is shown only once the shared TestTimer.time1 reaches 60 or more, and the timer is
	/// reset right after so the wait begins again.
	/// </summary>
	void ShowAd()
	{		
		if(TestTimer.time1>=60)
		{
			AppodealAds.Unity.Api.Appodeal.show(2);
			TestTimer.instance.ResetTimer();
		}
		
		// This creates a handle to a Java class through Unity's Android bridge, calls its static
		// GPLUS method with the string "true", and then disposes of the handle to release the
		// native reference.
		AndroidJavaClass activity = new AndroidJavaClass("com.example.passmsg.MainActivity");
		activity.CallStatic("GPLUS","true");
		activity.Dispose();
	}
 
 
	void Start ()
	{	
		// ShowAd is delayed by 0.5 seconds, so it runs after the rest of Start and the first
		// frames.
		Invoke("ShowAd",0.5f);
		mission = GameObject.Find("Mission").guiTexture;
		_missionPos = mission.transform.position;
		// Raising y by 1, a full viewport height, places the title above the screen, and the tween
		// at 0.5 s drops it back.
		mission.transform.position = new Vector3(_missionPos.x,_missionPos.y+1f, _missionPos.z);
		guiControl.buttoncalculations(mission.gameObject.guiTexture.pixelInset.width,mission.gameObject.guiTexture.pixelInset.height,1280,480);
		mission.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);


		complete = GameObject.Find("Complete").guiTexture;
		_CompletePos = complete.transform.position;
		// An x of -1 puts the texture off the left edge no matter where it was laid out. Home and
		// retry use the same trick.
		complete.transform.position = new Vector3(-1,_CompletePos.y,_CompletePos.z);
		guiControl.buttoncalculations(complete.gameObject.guiTexture.pixelInset.width,complete.gameObject.guiTexture.pixelInset.height,1280,480);
		complete.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);


		missionRewardText = GameObject.Find("MissionRewardText").guiTexture;
		_missionRewardtTextPos = missionRewardText.transform.position;
		// The reward text is given back its own position, so it starts in place and has no tween.
		missionRewardText.transform.position = new Vector3(_missionRewardtTextPos.x,_missionRewardtTextPos.y, _missionRewardtTextPos.z);
		guiControl.buttoncalculations(missionRewardText.gameObject.guiTexture.pixelInset.width,missionRewardText.gameObject.guiTexture.pixelInset.height,1280,480);
		missionRewardText.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
	

		bonusText = GameObject.Find("BonusText").guiTexture;
		// Bonus text is not offset, so its later MoveTo targets the spot where it already is.
		_bonusTextPos = bonusText.transform.position;
		guiControl.buttoncalculations(bonusText.gameObject.guiTexture.pixelInset.width,bonusText.gameObject.guiTexture.pixelInset.height,1280,480);
		bonusText.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);

		headShotText = GameObject.Find("HeadShotText").guiTexture;
		guiControl.buttoncalculations(headShotText.gameObject.guiTexture.pixelInset.width,headShotText.gameObject.guiTexture.pixelInset.height,1280,480);
		headShotText.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);	



		whiteStrip = GameObject.Find("whiteStrip").guiTexture;
		guiControl.buttoncalculations(whiteStrip.gameObject.guiTexture.pixelInset.width,whiteStrip.gameObject.guiTexture.pixelInset.height,1280,480);
		whiteStrip.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);

		menuScreenButtonStrip = GameObject.Find("menuButtonStrip").guiTexture;
		guiControl.buttoncalculations(menuScreenButtonStrip.gameObject.guiTexture.pixelInset.width,menuScreenButtonStrip.gameObject.guiTexture.pixelInset.height,1280,480);
		menuScreenButtonStrip.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);

		downStrip = GameObject.Find("downStrip").guiTexture;
		guiControl.buttoncalculations(downStrip.gameObject.guiTexture.pixelInset.width,downStrip.gameObject.guiTexture.pixelInset.height,1280,480);
		downStrip.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);

		faceBook = GameObject.Find("FaceBook").guiTexture;
		_faceBookPos = faceBook.transform.position;
		faceBook.transform.position = new Vector3(_faceBookPos.x,_faceBookPos.y, _faceBookPos.z);
		guiControl.buttoncalculations(faceBook.gameObject.guiTexture.pixelInset.width,faceBook.gameObject.guiTexture.pixelInset.height,1280,480);
		faceBook.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);


		homeBtn = GameObject.Find("HomeBtn").guiTexture;
		_homePos = homeBtn.transform.position;
		homeBtn.transform.position = new Vector3(-1,_homePos.y,_homePos.z);
		guiControl.buttoncalculations(homeBtn.gameObject.guiTexture.pixelInset.width,homeBtn.gameObject.guiTexture.pixelInset.height,1280,480);
		homeBtn.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);

		moregameBtn = GameObject.Find("MoreGameBtn").guiTexture;
		_morePos = moregameBtn.transform.position;
		moregameBtn.transform.position = new Vector3(_morePos.x,_morePos.y+1f,_morePos.z);
		guiControl.buttoncalculations(moregameBtn.gameObject.guiTexture.pixelInset.width,moregameBtn.gameObject.guiTexture.pixelInset.height,1280,480);
		moregameBtn.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);


		retryBtn = GameObject.Find("RetryBtn").guiTexture;
		_retryPos = retryBtn.transform.position;
		retryBtn.transform.position = new Vector3(-1,_retryPos.y,_retryPos.z);
		guiControl.buttoncalculations(retryBtn.gameObject.guiTexture.pixelInset.width,retryBtn.gameObject.guiTexture.pixelInset.height,1280,480);
		retryBtn.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);


		nextLevelBtn = GameObject.Find("NextLevelBtn").guiTexture;
		_nextBtnPos = nextLevelBtn.transform.position;
		// Shifting x by +1 starts the next button past the right edge.
		nextLevelBtn.transform.position = new Vector3(_nextBtnPos.x+1f,_nextBtnPos.y, _nextBtnPos.z);
		guiControl.buttoncalculations(nextLevelBtn.gameObject.guiTexture.pixelInset.width,nextLevelBtn.gameObject.guiTexture.pixelInset.height,1280,480);
		nextLevelBtn.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);


		star1 = GameObject.Find("Star1").guiTexture;
		_Star1Pos = star1.transform.position;
		// The three stars enter from the left, from above and from the right, and all of them
		// arrive together at 1.2 s.
		star1.transform.position = new Vector3(_Star1Pos.x-1f,_Star1Pos.y,_Star1Pos.z);
		guiControl.buttoncalculations(star1.gameObject.guiTexture.pixelInset.width,star1.gameObject.guiTexture.pixelInset.height,1280,480);
		star1.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);


		star2 = GameObject.Find("Star2").guiTexture;
		_Star2Pos = star2.transform.position;
		star2.transform.position = new Vector3(_Star2Pos.x,_Star2Pos.y+1f, _Star2Pos.z);
		guiControl.buttoncalculations(star2.gameObject.guiTexture.pixelInset.width,star2.gameObject.guiTexture.pixelInset.height,1280,480);
		star2.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);


		star3 = GameObject.Find("Star3").guiTexture;
		_Star3Pos = star3.transform.position;
		star3.transform.position = new Vector3(_Star3Pos.x+1f,_Star3Pos.y,_Star3Pos.z);
		guiControl.buttoncalculations(star3.gameObject.guiTexture.pixelInset.width,star3.gameObject.guiTexture.pixelInset.height,1280,480);
		star3.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);




		// Every MoveTo targets a saved scene position, so the final layout is whatever the scene
		// defines. Only the start offsets and timings come from this code.
		iTween.MoveTo(bonusText.gameObject, iTween.Hash("x", _bonusTextPos.x, "y", _bonusTextPos.y, "time", .4f, "delay", 0.8f, "easetype", "easeOutQuint"));
		iTween.MoveTo(mission.gameObject, iTween.Hash("x", _missionPos.x, "y", _missionPos.y, "time", .4f, "delay", 0.5f, "easetype", "easeOutQuint"));
		iTween.MoveTo(complete.gameObject, iTween.Hash("x", _CompletePos.x, "y", _CompletePos.y, "time", .4f, "delay", 0.5f, "easetype", "easeOutQuint"));
		iTween.MoveTo(homeBtn.gameObject, iTween.Hash("x", _homePos.x, "y", _homePos.y, "time", .4f, "delay", 1f, "easetype", "easeOutQuint"));
		iTween.MoveTo(moregameBtn.gameObject, iTween.Hash("x", _morePos.x, "y", _morePos.y, "time", .4f, "delay", 1.1f, "easetype", "easeOutQuint"));
		iTween.MoveTo(retryBtn.gameObject, iTween.Hash("x", _retryPos.x, "y", _retryPos.y, "time", .4f, "delay", 0.9f, "easetype", "easeOutQuint"));
		iTween.MoveTo(nextLevelBtn.gameObject, iTween.Hash("x", _nextBtnPos.x, "y", _nextBtnPos.y, "time", .5f, "delay", 0.8f, "easetype", "easeOutQuint"));
		iTween.MoveTo(star1.gameObject, iTween.Hash("x", _Star1Pos.x, "y", _Star1Pos.y, "time", .4f, "delay", 1.2f, "easetype", "easeOutQuint"));
		iTween.MoveTo(star2.gameObject, iTween.Hash("x", _Star2Pos.x, "y", _Star2Pos.y, "time", .4f, "delay", 1.2f, "easetype", "easeOutQuint"));
		iTween.MoveTo(star3.gameObject, iTween.Hash("x", _Star3Pos.x, "y", _Star3Pos.y, "time", .4f, "delay", 1.2f, "easetype", "easeOutQuint"));
		// foradd only cancels pending invokes of itself.
		Invoke("foradd",1.6f);	
	
		// After this increment, currentlevel names the following level. The retry handler relies
		// on this by subtracting 1.
		Status.currentlevel++;
		
		// The saved mission count only rises: with 6 stored, finishing level 4 makes currentlevel
		// 5 and leaves 6 in place.
		if (Status.currentlevel > PlayerPrefs.GetInt (GameEnums.TotalUnlockedMissions))
			PlayerPrefs.SetInt (GameEnums.TotalUnlockedMissions, Status.currentlevel);
		
		// Weapon tiers unlock only when currentlevel exactly equals 4, 7, 9 or 11, and the else
		// chain means at most one write per call. If currentlevel is 7 with 1 stored, 3 is saved;
		// if it is 7 with 5 stored, nothing changes.
		if (Status.currentlevel == 4 && PlayerPrefs.GetInt (GameEnums.unlockdGuns) <= 2) {
			PlayerPrefs.SetInt (GameEnums.unlockdGuns, 2);
			
		} else if (Status.currentlevel == 7 && PlayerPrefs.GetInt (GameEnums.unlockdGuns) <= 3) {
			PlayerPrefs.SetInt (GameEnums.unlockdGuns, 3);
		} else if (Status.currentlevel == 9 && PlayerPrefs.GetInt (GameEnums.unlockdGuns) <= 4) {
			PlayerPrefs.SetInt (GameEnums.unlockdGuns, 4);
		} else if (Status.currentlevel == 11 && PlayerPrefs.GetInt (GameEnums.unlockdGuns) <= 5) {
			PlayerPrefs.SetInt (GameEnums.unlockdGuns, 5);
		}
		
		
	}
	
	
	void Update()
	{
		
		if(Input.GetMouseButtonDown(0))
		{
			MovingControls(Input.mousePosition);
		}
	}
	
	void foradd()
	{
		CancelInvoke("foradd");
	}
	/// <summary>
	/// Positions arrive in screen pixels from the bottom-left, which matches GetScreenRect. Each
	/// button is checked separately, so overlapping rectangles would all fire.
	/// </summary>
	void MovingControls(Vector2 position)
	{
		if (nextLevelBtn.GetScreenRect().Contains(position)) 
		{	
			// "Next" does not open a level. It routes through the Loading scene to the upgrade
			// page, and currentlevel already points at the next level for later use.
			Loading.levelName="UpgradePage";
			Application.LoadLevel("Loading");
		}
		
		if (retryBtn.GetScreenRect().Contains(position)) 
		{
			// Finishing level 3 leaves currentlevel at 4, so retry loads "level3" through the
			// Loading scene.
			Loading.levelName="level"+(Status.currentlevel-1);
			Application.LoadLevel("Loading");
		}
		
		if (homeBtn.GetScreenRect().Contains(position)) 
		{
			Application.LoadLevel("MenuPage");
		}
		
		if (moregameBtn.GetScreenRect().Contains(position)) 
		{
			// The market scheme opens a store search for the publisher's games through the
			// platform URL handler.
			Application.OpenURL("market://search?q=pub:Example Studio");
		}
		
		
		if (faceBook.GetScreenRect().Contains(position)) 
		{
			GameConfigs2015.shareNew();
		}
		
	}
	
	
	
	void OnGUI()
	{
		// The font size and bold style are written into the shared public guiStyle on every GUI
		// pass, so anything else that uses this style sees them too.
		guiStyle.fontSize=16;
		guiStyle.fontStyle=FontStyle.Bold;
		// On a 1280 x 720 screen the three labels start at x ≈ 753 and at y of about 409, 447 and
		// 493.
		GUI.Label (new Rect (Screen.width/1.7f, Screen.height/1.76f,1000f, 1000f), Status.pointsScore.ToString(),guiStyle);
		GUI.Label (new Rect (Screen.width/1.7f, Screen.height/1.61f,1000f, 1000f), Status.bonus.ToString() ,guiStyle);
		GUI.Label (new Rect (Screen.width/1.7f, Screen.height/1.46f,1000f, 1000f), Status.headShotsScore.ToString() ,guiStyle);
	}
	
	IEnumerator wait()
	{
		GUI.contentColor = Color.white;
		
		
		yield return new WaitForSeconds(5);
		hidegui = true;
		
	}
	
}
