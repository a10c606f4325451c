/*
 * Builds the main menu. Start finds and sizes the background, strips, titles and buttons, offsets
 * the four buttons and tweens them back, seeds PlayerPrefs defaults and runs the title animation.
 * Update passes new presses to MovingControls. That method fades the background through BgFade
 * and, 0.3 seconds later, loads the settings, upgrade or store scene by a named Invoke. For the
 * more-games button it opens a store search instead. The three public title textures and targetObj
 * are never looked up here, so they must be set before Start.
 */
using UnityEngine;
using System.Linq;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;

public class MenuPage : MonoBehaviour {
	GUITexture bgBlood, dummybg, menuBg,menuBg1,title1, title2, menuScreenButtonStrip,playBtn, settingsBtn,mGamesBtn,storebtn, google, rateUs, menupath, dummymenu, shooterBg, downStrip;
	public GUITexture sniperDutyTitle, tagetTitle, _3dTitle;
	GUITexture screw, TxtThree, bloodTitlePage;
	/// <summary>
	/// Static, so it survives scene loads and counts menu visits since launch; Start adds one on
	/// each visit.
	/// </summary>
	public static int showedtimes = 0;
	public GameObject targetObj;
		
	Vector3 _playPos = new Vector3(0.82f,0,10),_fbPos,_googlepos = new Vector3(0.07f,0.06f,6);
	GUITexture whiteStrip;
	Vector3 _settingsPos, _Storepos, _mGamesPos, _Title_Pos, bgBloodPos = new Vector3(0,0,1);
	Vector3 titleRotation =  new Vector3(0,0,45);
	void Start () {

		showedtimes ++;
		shooterBg = GameObject.Find("ShooterBg").guiTexture;
		guiControl.buttoncalculations(shooterBg.gameObject.guiTexture.pixelInset.width,shooterBg.gameObject.guiTexture.pixelInset.height,1280f,480f);
		// This background's inset takes the full screen width and height directly, unlike the
		// other textures, whose size comes from guiControl.
		shooterBg.pixelInset = new Rect(0,0,Screen.width,Screen.height);
		
		menuScreenButtonStrip = GameObject.Find("menuButtonStrip").guiTexture;
		guiControl.buttoncalculations(menuScreenButtonStrip.gameObject.guiTexture.pixelInset.width,menuScreenButtonStrip.gameObject.guiTexture.pixelInset.height,1280f,480f);
		menuScreenButtonStrip.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
		downStrip = GameObject.Find("downStrip").guiTexture;
		guiControl.buttoncalculations(downStrip.gameObject.guiTexture.pixelInset.width,downStrip.gameObject.guiTexture.pixelInset.height,1280f,480f);
		downStrip.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
		guiControl.buttoncalculations(sniperDutyTitle.gameObject.guiTexture.pixelInset.width,sniperDutyTitle.gameObject.guiTexture.pixelInset.height,1280f,480f);
		sniperDutyTitle.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
		guiControl.buttoncalculations(tagetTitle.gameObject.guiTexture.pixelInset.width,tagetTitle.gameObject.guiTexture.pixelInset.height,1280f,480f);
		tagetTitle.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
	
		guiControl.buttoncalculations(_3dTitle.gameObject.guiTexture.pixelInset.width,_3dTitle.gameObject.guiTexture.pixelInset.height,1280f,480f);
		_3dTitle.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
		title1 = GameObject.Find("Title_1").guiTexture;
		_Title_Pos = title1.transform.position;
		guiControl.buttoncalculations(title1.gameObject.guiTexture.pixelInset.width,title1.gameObject.guiTexture.pixelInset.height,1280f,480f);
		title1.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		


		whiteStrip = GameObject.Find("whiteStrip").guiTexture;
		guiControl.buttoncalculations(whiteStrip.gameObject.guiTexture.pixelInset.width,whiteStrip.gameObject.guiTexture.pixelInset.height,1280f,480f);
		whiteStrip.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		playBtn = GameObject.Find("PlayBtn").guiTexture;
		_playPos = playBtn.transform.position;
		playBtn.transform.position =  new Vector3(_playPos.x,_playPos.y-1,_playPos.z);
		// Buttons pass 352 instead of 480 as the second reference value to buttoncalculations,
		// while strips and titles use 480.
		guiControl.buttoncalculations(playBtn.gameObject.guiTexture.pixelInset.width,playBtn.gameObject.guiTexture.pixelInset.height,1280f,352f);
		playBtn.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
		settingsBtn = GameObject.Find("SettingsBtn").guiTexture;
		_settingsPos = settingsBtn.transform.position;
		settingsBtn.transform.position = new Vector3(_settingsPos.x,_settingsPos.y-1,_settingsPos.z);
		guiControl.buttoncalculations(settingsBtn.gameObject.guiTexture.pixelInset.width,settingsBtn.gameObject.guiTexture.pixelInset.height,1280f,352f);
		settingsBtn.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);

		
		mGamesBtn = GameObject.Find("MGames").guiTexture;
		_mGamesPos = mGamesBtn.transform.position;
		// Unlike the other buttons, its y is set to 1 outright instead of offset, so it starts at
		// the top edge of the viewport and slides down to its saved y.
		mGamesBtn.transform.position = new Vector3(_mGamesPos.x,1,_mGamesPos.z);
		guiControl.buttoncalculations(mGamesBtn.gameObject.guiTexture.pixelInset.width,mGamesBtn.gameObject.guiTexture.pixelInset.height,1280f,352f);
		mGamesBtn.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
		storebtn = GameObject.Find("store").guiTexture;
		_Storepos = storebtn.transform.position;
		storebtn.transform.position = new Vector3(_Storepos.x,_Storepos.y+1,_Storepos.z);
		guiControl.buttoncalculations(storebtn.gameObject.guiTexture.pixelInset.width,storebtn.gameObject.guiTexture.pixelInset.height,1280f,352f);
		storebtn.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
	

		// Settings moves back only in y, the only axis its start offset changed. Settings returns
		// at delay 1.1, and store and more games at 1.5.
		iTween.MoveTo(settingsBtn.gameObject,iTween.Hash("y",_settingsPos.y ,"time",0.3,"delay",1.1,"easetype", "easeOutQuint"));
		iTween.MoveTo(storebtn.gameObject,iTween.Hash("x",_Storepos.x ,"y",_Storepos.y, "time",0.3,"delay",1.5,"easetype", "easeOutQuint"));
		iTween.MoveTo(mGamesBtn.gameObject,iTween.Hash("x",_mGamesPos.x ,"y",_mGamesPos.y, "time",0.3,"delay",1.5,"easetype", "easeOutQuint"));
		
		// Play fades to half alpha at 1.6 seconds, just after its move starts at 1.5.
		iTween.FadeTo(playBtn.gameObject,iTween.Hash("alpha",0.5, "time",0.3, "delay",1.6, "easetype","easeOutQuint"));
		iTween.MoveTo(playBtn.gameObject,iTween.Hash("x",_playPos.x ,"y",_playPos.y, "time",0.3,"delay",1.5,"easetype", "easeOutQuint"));
		

		// Both counters are written only when absent, so existing progress survives each visit and
		// a fresh install starts with 1 of each.
		if(PlayerPrefs.HasKey(GameEnums.TotalUnlockedMissions)==false)
		{
		PlayerPrefs.SetInt(GameEnums.TotalUnlockedMissions, 1);
		}
		if(PlayerPrefs.HasKey(GameEnums.unlockdGuns)==false)
		{
		PlayerPrefs.SetInt(GameEnums.unlockdGuns, 1);
		}
		// Health, by contrast, is reset to 100 on every menu visit.
		PlayerPrefs.SetFloat(GameEnums.playerHealth, 100);
		TitleTween();
	}
	
	void TitleTween(){
		iTween.MoveTo(sniperDutyTitle.gameObject,iTween.Hash("x",0.34,"time", 0.8,"delay",0,"easetype", "easeOutQuint"));
		// A time of 0 applies the 45 degree z rotation at once instead of animating it.
		iTween.RotateTo(tagetTitle.gameObject,iTween.Hash("rotation",titleRotation, "time",0, "delay",0));
		iTween.FadeTo(tagetTitle.gameObject,iTween.Hash("alpha",0.5,"time",0.4, "delay",0,"easetype", "linear"));
		// targetObj and the 3D title appear together at 0.8 seconds, as the 0.8 second title slide
		// ends. The spring easing makes the scale overshoot before it settles.
		iTween.FadeTo(targetObj.gameObject,iTween.Hash("alpha",1,"time",0.2, "delay",0.8,"easetype", "linear"));
		iTween.FadeTo(_3dTitle.gameObject,iTween.Hash("alpha",0.5,"time",0.2, "delay",0.8,"easetype", "linear"));
		iTween.ScaleTo(_3dTitle.gameObject,iTween.Hash("x",0.001,"y", 0.001, "time", 0.4,"delay",0.8,"easetype", "spring"));
	}
	
	void Update()
		{	
			// Only the frame the press goes down counts, so one press reaches MovingControls once;
			// input is ignored while the more-games view is open.
			if(Input.GetMouseButtonDown(0) && WebViewTest.ismoreGamesShowing == false)
			{
				MovingControls(Input.mousePosition);
			}
		}

	/// <summary>
	/// LoadOnPlay, LoadOnSettings and LoadOnStore are called by name through Invoke in
	/// MovingControls, so their names must match those strings.
	/// </summary>
	void LoadOnPlay ()
	{	
		Application.LoadLevel("UpgradePage");
	}
	void LoadOnSettings ()
	{	
		Application.LoadLevel("SettingPage");
	}
	
	void LoadOnStore ()
	{	
		Application.LoadLevel("Store");
	}
	
	void MovingControls(Vector2 position)
	{

		if(settingsBtn.GetScreenRect().Contains(position))
		{
			// The 0.3 second Invoke delay gives the BgFade fade time to run before the scene
			// changes.
			GameObject.Find("BgFadeObj").GetComponent<BgFade>().FadeOut();
			Invoke("LoadOnSettings", 0.3f);
		}
		// Play also needs its object to be active, so a hidden play button ignores presses inside
		// its rect.
		if(playBtn.GetScreenRect().Contains(position) && playBtn.gameObject.activeInHierarchy)
		{
			GameObject.Find("BgFadeObj").GetComponent<BgFade>().FadeOut();
			Invoke("LoadOnPlay", 0.3f);
		}
		if(storebtn.GetScreenRect().Contains(position))
		{
			GameObject.Find("BgFadeObj").GetComponent<BgFade>().FadeOut();
			Invoke("LoadOnStore", 0.3f);
		}
		if(mGamesBtn.GetScreenRect().Contains(position))
		{

			// Opens a store search through the market URL scheme instead of changing scene.
			Application.OpenURL("market://search?q=pub:Example Studio");
		}
	}
}
