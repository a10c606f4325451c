/*
 * Builds the settings screen and handles its taps. Start finds each named GUI texture, shifts the
 * title, home and sound buttons one unit up and the back and more-games buttons one unit down, and
 * resizes every inset. iTween then moves each element back to its saved position with staggered
 * delays. Update passes each left-button press to MovingControls, which fades out and loads the
 * menu scene or opens a URL depending on which button rect holds the press.
 */
using UnityEngine;


public class SettingPage : MonoBehaviour {
	
	private GUITexture backBtn;
	private GUITexture homeBtn;
	private GUITexture moregameBtn;
	private GUITexture soundBtn;
	private GUITexture settingBg;
	private GUITexture title;
	private GUITexture boardBg;
	private GUITexture OBMENOLogoScreen;
	private GUITexture menuScreenButtonStrip;
	private GUITexture downStrip;

	private Vector3 _titlePos;
	private Vector3 _homePos;
	private Vector3 _soundPos;
	private Vector3 _backPos;
	private Vector3 _moreGamesPos;
	private Vector3 _obmenoLogoPos;
	private Vector3 _continuePos;
	/// <summary>
	/// Each saved position must be read before the shift below, because the iTween calls at the end
	/// of Start move each element back to these saved values.
	/// </summary>
	void Start () {
		
		
		// objects declaration
		title = GameObject.Find("Title").guiTexture;
		
		
		// position objects declaration
		_titlePos = title.transform.position;
	
		
		
		// GUITexture positions are in viewport units, so adding 1 to y starts the title one full
		// screen height higher; for a title at y 0.5 that is 1.5.
		title.transform.position=new Vector3(_titlePos.x,_titlePos.y + 1 ,_titlePos.z);
		
		
		#region ScaleController
		// Each element's inset is resized the same way: buttoncalculations is given the current
		// inset width and height with 1280 and 480, then the new inset size is Screen.width
		// divided by guiControl.ydashval and guiControl.zval. Each read of those fields directly
		// follows the buttoncalculations call for that same texture.
		guiControl.buttoncalculations(title.gameObject.guiTexture.pixelInset.width,title.gameObject.guiTexture.pixelInset.height,1280,480);
		title.pixelInset = new Rect(0,0, Screen.width /guiControl.ydashval, Screen.width / guiControl.zval);
		#endregion
		
		
	
		OBMENOLogoScreen=GameObject.Find("OBMENO").guiTexture;
		//position objects declaration
		
		_obmenoLogoPos = OBMENOLogoScreen.transform.position;
		
		
		//Movement declaration
		
		OBMENOLogoScreen.transform.position=new Vector3(_obmenoLogoPos.x,_obmenoLogoPos.y,_obmenoLogoPos.z);
		
		#region ScaleController
		// Unlike the other elements, the logo keeps its original position and gets no iTween move,
		// so only its inset changes.
		guiControl.buttoncalculations(OBMENOLogoScreen.gameObject.guiTexture.pixelInset.width,OBMENOLogoScreen.gameObject.guiTexture.pixelInset.height,1280,480);
		OBMENOLogoScreen.pixelInset = new Rect(0,0, Screen.width /guiControl.ydashval, Screen.width / guiControl.zval);
		#endregion
	
	
		backBtn = GameObject.Find("BackBtn").guiTexture;
	// position objects declaration
		_backPos = backBtn.transform.position;
		
		//Movement declaration
		
		backBtn.transform.position=new Vector3(_backPos.x,_backPos.y - 1 ,_backPos.z);
		#region ScaleController
		guiControl.buttoncalculations(backBtn.gameObject.guiTexture.pixelInset.width,backBtn.gameObject.guiTexture.pixelInset.height,1280,480);
		backBtn.pixelInset = new Rect(0,0, Screen.width /guiControl.ydashval, Screen.width / guiControl.zval);
		#endregion
	
		
		homeBtn = GameObject.Find("HomeBtn").guiTexture;
		// position objects declaration
		_homePos = homeBtn.transform.position;
		
		//Movement declaration
		
		homeBtn.transform.position=new Vector3(_homePos.x, _homePos.y + 1,_homePos.z);
		#region ScaleController
		guiControl.buttoncalculations(homeBtn.gameObject.guiTexture.pixelInset.width,homeBtn.gameObject.guiTexture.pixelInset.height,1280,480);
		homeBtn.pixelInset = new Rect(0,0, Screen.width /guiControl.ydashval, Screen.width / guiControl.zval);
		#endregion
	
		
		
		moregameBtn = GameObject.Find("MoreGameBtn").guiTexture;
		// position objects declaration
		_moreGamesPos = moregameBtn.transform.position;

		//Movement declaration
		
		moregameBtn.transform.position=new Vector3(_moreGamesPos.x, _moreGamesPos.y - 1,_moreGamesPos.z);
		#region ScaleController
		guiControl.buttoncalculations(moregameBtn.gameObject.guiTexture.pixelInset.width,moregameBtn.gameObject.guiTexture.pixelInset.height,1280,480);
		moregameBtn.pixelInset = new Rect(0,0, Screen.width /guiControl.ydashval, Screen.width / guiControl.zval);
		#endregion
			
		
		soundBtn = GameObject.Find("SoundBtn").guiTexture;
		// position objects declaration
		_soundPos = soundBtn.transform.position;
		
		//Movement declaration
		
		soundBtn.transform.position=new Vector3(_soundPos.x, _soundPos.y +1 ,_soundPos.z);
		#region ScaleController
		guiControl.buttoncalculations(soundBtn.gameObject.guiTexture.pixelInset.width,soundBtn.gameObject.guiTexture.pixelInset.height,1280,480);
		soundBtn.pixelInset = new Rect(0,0, Screen.width /guiControl.ydashval, Screen.width / guiControl.zval);
		#endregion
	
				
		boardBg = GameObject.Find("BoardBg").guiTexture;
		
		#region ScaleController
		// The board inset is sized through ScaleController rather than guiControl.
		SetToScaleController(boardBg);
		#endregion

		menuScreenButtonStrip=GameObject.Find("menuButtonStrip").guiTexture;
		#region ScaleController
		guiControl.buttoncalculations(menuScreenButtonStrip.gameObject.guiTexture.pixelInset.width,menuScreenButtonStrip.gameObject.guiTexture.pixelInset.height,1280,480);
		menuScreenButtonStrip.pixelInset = new Rect(0,0, Screen.width /guiControl.ydashval, Screen.width / guiControl.zval);
		#endregion
		downStrip=GameObject.Find("downStrip").guiTexture;
		
		#region ScaleController
		guiControl.buttoncalculations(downStrip.gameObject.guiTexture.pixelInset.width,downStrip.gameObject.guiTexture.pixelInset.height,1280,480);
		downStrip.pixelInset = new Rect(0,0, Screen.width /guiControl.ydashval, Screen.width / guiControl.zval);
		#endregion
	
		// iTween  Declaration
		iTween.ScaleTo(boardBg.gameObject,iTween.Hash("x", 0,"y", 0,"time", 0.8f,"delay",0.1,"easetype","easeOutQuint"));
		// Each move returns an element to its saved position over 0.4 s, with delays from 0.5 to
		// 0.8 s. For example, a back button saved at y 0.1 starts at -0.9 and moves back between
		// 0.8 and 1.2 s.
		iTween.MoveTo(title.gameObject, iTween.Hash("x",_titlePos.x,"y",_titlePos.y,"time",0.4,"delay",0.5,"easetype","easeOutQuint"));
		iTween.MoveTo(soundBtn.gameObject, iTween.Hash("x",_soundPos.x,"y",_soundPos.y,"time",0.4,"delay",0.5,"easetype","easeOutQuint"));
		iTween.MoveTo(homeBtn.gameObject, iTween.Hash("x",_homePos.x,"y",_homePos.y,"time",0.4,"delay",0.6,"easetype","easeOutQuint"));
		iTween.MoveTo(moregameBtn.gameObject, iTween.Hash("x",_moreGamesPos.x,"y",_moreGamesPos.y,"time",0.4,"delay",0.7,"easetype","easeOutQuint"));
		iTween.MoveTo(backBtn.gameObject, iTween.Hash("x",_backPos.x,"y",_backPos.y,"time",0.4,"delay",0.8,"easetype","easeOutQuint"));
		
		
	}
	void Update () {
		// Only the frame the left button goes down is handled. The Vector3 mouse position becomes
		// a Vector2 here, which drops z.
		if ( Input.GetMouseButtonDown(0)) {
			MovingControls(Input.mousePosition);
		}
	}
	
	/// <summary>
	/// Called only by the Invoke in MovingControls, which looks it up by its name as a string, so
	/// renaming this method stops that call.
	/// </summary>
	void LoadOnBack ()
	{
		Application.LoadLevel("MenuPage");
	}
	
	void MovingControls(Vector2 position)
	{
		// Back and home act the same. The scene load is delayed 0.3 s so the fade can run first.
		if(backBtn.GetScreenRect().Contains (position) || homeBtn.GetScreenRect ().Contains (position))
		{
			GameObject.Find("BgFadeObj").GetComponent<BgFade>().FadeOut();
			Invoke("LoadOnBack",0.3f);
		}
		// This check is separate from the one above, so if both rects contained the point, both
		// actions would run.
		if(moregameBtn.GetScreenRect().Contains (position))
		{
			Application.OpenURL("market://search?q=pub:Example Studio");
		}
		
	}
	
	
	void SetToScaleController(GUITexture guiObject)
	{
		// The inset keeps its width and height from the scene but passes them through
		// ScaleController.scaledRect, with the origin reset to 0,0.
		guiObject.pixelInset =ScaleController.scaledRect(0,0,guiObject.guiTexture.pixelInset.width,guiObject.guiTexture.pixelInset.height);
	}
}
