/*
 * Runs the level-failed screen. Start finds each GUITexture by scene object name and sizes it
 * through guiControl. It also pushes the text and three buttons off their saved positions and
 * tweens them back, and schedules ShowAd. Update passes each new left press to MovingControls,
 * which hit-tests the retry, home and more-games buttons and then changes scene or opens a store
 * search.
 */
using UnityEngine;
using System.Linq;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;

public class LevelFailPage : MonoBehaviour {
	 GUITexture homeBtn;
	 GUITexture moregameBtn;
	 GUITexture whiteStrip;
	 GUITexture retryBtn;
	 GUITexture menuScreenButtonStrip;
	 GUITexture downStrip;
	 GUITexture title;
	 GUITexture boardBg;
	 GUITexture mainBg;
	 GUITexture text;
	bool levelFailBool;
	/// <summary>
	/// Rest positions: Start overwrites each one with the object's scene position before offsetting
	/// it, and the tweens move back to these values.
	/// </summary>
	Vector3 _homePos, _quitPos, _retryPos, _morePos, _borderBg, _textPos = new Vector3(0.3f,0.47f,3);
	
	/// <summary>
	/// Called by name through Invoke from Start, so renaming it breaks the call. The ad shows only
	/// when TestTimer.time1 is 60 or more, and the timer is reset straight after, so the next ad
	/// waits for it to climb again. The Android static call runs either way.
	/// </summary>
	void ShowAd()
	{
		if(TestTimer.time1 >= 60)
		{
		Appodeal.show(2);
			TestTimer.instance.ResetTimer();
		}
		AndroidJavaClass jc = new AndroidJavaClass ("com.example.passmsg.MainActivity");
		jc.CallStatic ("GPLUS","true");
		jc.Dispose();
		
	}

	void Start () {
		Invoke("ShowAd",0.5f);
		homeBtn = GameObject.Find("HomeBtn").guiTexture;
		_homePos = homeBtn.transform.position;
		// Starting one unit above the saved y puts the button outside the 0 to 1 viewport range: a
		// saved y of 0.9 starts at 1.9, so the tween later in Start slides it in from above.
		homeBtn.transform.position = new Vector3(_homePos.x,_homePos.y+1,_homePos.z);
		// The inset size is read from guiControl.ydashval and zval right after buttoncalculations
		// gets this texture's current inset and the 1280 by 480 reference. Both dimensions divide
		// Screen.width, and this call-then-read pair repeats for every texture below.
		guiControl.buttoncalculations(homeBtn.gameObject.guiTexture.pixelInset.width,homeBtn.gameObject.guiTexture.pixelInset.height,1280f,480f);
		homeBtn.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);

		text = GameObject.Find("Text").guiTexture;
		_textPos = text.transform.position;
		text.transform.position = new Vector3(_textPos.x,_textPos.y+1,_textPos.z);
		guiControl.buttoncalculations(text.gameObject.guiTexture.pixelInset.width,text.gameObject.guiTexture.pixelInset.height,1280f,480f);
		text.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
		moregameBtn = GameObject.Find("MoreGameBtn").guiTexture;
		_morePos = moregameBtn.transform.position;
		moregameBtn.transform.position = new Vector3(_morePos.x,_morePos.y-1,_morePos.z);
		guiControl.buttoncalculations(moregameBtn.gameObject.guiTexture.pixelInset.width,moregameBtn.gameObject.guiTexture.pixelInset.height,1280f,480f);
		moregameBtn.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
		whiteStrip = GameObject.Find("whiteStrip").guiTexture;
		guiControl.buttoncalculations(whiteStrip.gameObject.guiTexture.pixelInset.width,whiteStrip.gameObject.guiTexture.pixelInset.height,1280f,480f);
		whiteStrip.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
		retryBtn = GameObject.Find("RetryBtn").guiTexture;
		_retryPos = retryBtn.transform.position;
		retryBtn.transform.position = new Vector3(_retryPos.x,_retryPos.y-2,_retryPos.z);
		guiControl.buttoncalculations(retryBtn.gameObject.guiTexture.pixelInset.width,retryBtn.gameObject.guiTexture.pixelInset.height,1280f,480f);
		retryBtn.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
		menuScreenButtonStrip = GameObject.Find("menuButtonStrip").guiTexture;
		guiControl.buttoncalculations(menuScreenButtonStrip.gameObject.guiTexture.pixelInset.width,menuScreenButtonStrip.gameObject.guiTexture.pixelInset.height,1280f,480f);
		menuScreenButtonStrip.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
		downStrip = GameObject.Find("downStrip").guiTexture;
		guiControl.buttoncalculations(downStrip.gameObject.guiTexture.pixelInset.width,downStrip.gameObject.guiTexture.pixelInset.height,1280f,480f);
		downStrip.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
		boardBg = GameObject.Find("borderBg").guiTexture;
		guiControl.buttoncalculations(boardBg.gameObject.guiTexture.pixelInset.width,boardBg.gameObject.guiTexture.pixelInset.height,1280f,480f);
		boardBg.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
		// Animating
		iTween.MoveTo(homeBtn.gameObject,iTween.Hash("x",_homePos.x,"y",_homePos.y,"time", 0.4,"delay",1,"easetype", "easeOutQuint"));
		// Each tween returns an object to its saved x and y over 0.4 seconds with easeOutQuint.
		// Home starts at delay 1 and the others at 0.9.
		iTween.MoveTo(retryBtn.gameObject,iTween.Hash("x",_retryPos.x,"y",_retryPos.y,"time", 0.4,"delay",0.9,"easetype", "easeOutQuint"));
		iTween.MoveTo(moregameBtn.gameObject,iTween.Hash("x",_morePos.x,"y",_morePos.y,"time", 0.4,"delay",0.9,"easetype", "easeOutQuint"));
		iTween.MoveTo(text.gameObject,iTween.Hash("x",_textPos.x,"y",_textPos.y,"time", 0.4,"delay",0.9,"easetype", "easeOutQuint"));
		
		Invoke("foradd",1.5f);
	}
	
	void foradd()
	{
		CancelInvoke("foradd");
	}
	
	void Update()
	{	
		if(Input.GetMouseButtonDown(0))
		{
			MovingControls(Input.mousePosition);
		}
	}
			
	void bgVisible()
	{
	}
	
	void MovingControls(Vector2 position)
	{

		// GetScreenRect gives screen pixels, the same space as Input.mousePosition, so the press
		// needs no conversion.
		if(retryBtn.GetScreenRect().Contains(position))
		{
			levelFailBool=true;
		}
		if(levelFailBool)
		{	
			levelFailBool=false;
			// Loading reads this static name to stream and then load the scene, so it is set
			// before switching. With Status.currentlevel at 3, the target is level3.
			Loading.levelName = "level"+Status.currentlevel;
			Application.LoadLevel("Loading");
				
		}
		if(homeBtn.GetScreenRect().Contains(position))
		{
			Application.LoadLevel("MenuPage");
		}
		if(moregameBtn.GetScreenRect().Contains(position))
		{
			// Opens a store search through the Android market URL scheme instead of changing
			// scene.
			Application.OpenURL("market://search?q=pub:Example Studio");
			
		}
	} 
	
}
