/*
 * Drives the gun upgrade screen. Start finds each GUI element by name and sizes it from the screen
 * width, then uses iTween to slide the buttons and bars in from offset starting positions. Update
 * passes each left click to MovingControls unless the more-games view is showing. MovingControls
 * changes scenes, opens the store link and scrolls the Guns strip one gun at a time, moving
 * clickCount (zero or negative) and gunPosIndex together. After every click, Update compares the
 * selected gun with the unlocked count in PlayerPrefs and either shows the lock and its message or
 * records that gun as currentGunActive.
 */
using UnityEngine;

public class UpgradePage : MonoBehaviour {
	Vector3 _menuPos = new Vector3(0.00f, 0f , 1f);
	Vector3 _titlePos =new Vector3(0.39f,0.8f,2f);
	Vector3 _noAdsPos = new Vector3(0.27f,0.22f,6f);
	Vector3 _uLockPos = new Vector3(0.495f,0.22f,6f);
	Vector3 _noAdsBuyPos = new Vector3(0.30f,0.16f,7f);
	Vector3 _uLockBuyPos = new Vector3(0.522f,0.16f,7f);
	Vector3 _homePos = new Vector3(0.00f,0.9f,5f);
	Vector3 _boardPos = new Vector3(0.2f,0.2f,1f);


	GUITexture backBtn;
	GUITexture nextBtn;
	GUITexture homeBtn;
	GUITexture lUnlockBtn;
	GUITexture lUnlockBuyBtn;
	GUITexture moregameBtn;
	GUITexture storebtn;
	GUITexture soundBtn;
	GUITexture healthBar;
	GUITexture storeBg;
	GUITexture title;
	GUITexture boardBg;
	GUITexture smallBoardBg;

	GUITexture lock2;
	GUITexture gunTitle;
	/// <summary>
	/// gunTitlesArray is indexed by -clickCount, so it needs one entry for each of the five guns.
	/// gunUnlockMessage is indexed by -clickCount - 1, so entry k is the message shown for gun k +
	/// 1.
	/// </summary>
	public Texture[] gunTitlesArray;
	public Texture[] gunUnlockMessage;

	GUITexture  downStrip;
	GUITexture upStrip;

	GUITexture Gun1;
	GUITexture Gun2;
	GUITexture Gun3;
	GUITexture Gun4;
	GUITexture Gun5;
	GUITexture gun1Info;
	GUITexture gun2Info;
	GUITexture gun3Info;
	GUITexture gun4Info;
	GUITexture gun5Info;

	GUITexture ScrollNextBtn;
	GUITexture ScrollPrewBtn;

	GUITexture settingsBtn;
	GUITexture healthProgBar;
	GUITexture achieveMentsBtn;

	GameObject Guns;
	/// <summary>
	/// This holds the target x of the Guns strip for each gun index, 20 units apart, so index i
	/// maps to x = -20 * i. gunPosIndex selects the entry.
	/// </summary>
	float[] gunsPosArray;

	Vector3 _GunsPos;
	Vector3 _settingsPos;
	Vector3 _Storepos;
	Vector3 _soundPos;
	Vector3 _morePos;
	Vector3 _backPos;
	Vector3 _GunTitlePos;
	Vector3 _achievementsPos;
	Vector3 _healthBarPos;
	Vector3 _healthProgBarPos;
	Vector3 _ScrollNextBtnPos;
	Vector3 _ScrollPrewBtnPos;
	Vector3 _nextBtnPos;

	GUITexture gunMessage;

	bool onTimeclick=false;
	int totalGuns=5;
	GameObject[] gunInfoArray;

	/// <summary>
	/// clickCount starts at 0 on the first gun and drops by one for each next scroll, so
	/// -clickCount is the index of the selected gun (0 to 4). It indexes the title, lock and
	/// message arrays.
	/// </summary>
	int clickCount=0;
	int increase = 20;
	/// <summary>
	/// gunPosIndex is the same gun index in positive form. It indexes gunsPosArray and
	/// gunInfoArray, and it only changes when the strip actually moves.
	/// </summary>
	int gunPosIndex=0;

	// Use this for initialization
	void Start () {
		// GameObject.Find only returns active objects, so every element named in Start must exist
		// and be active when the scene loads. Otherwise the next access throws.
		Guns = GameObject.Find("Guns");
		// The strip's scene position is captured here as the end point of its slide-in tween.
		_GunsPos = Guns.transform.position;
		gunsPosArray = new float[] {0f , -20f , -40f , -60f , -80f};

		gunInfoArray = new GameObject[totalGuns];

		lock2 = GameObject.Find("Lock2").guiTexture;
		// guiControl leaves ydashval = 1280 / width and zval = 1280 / height in its shared
		// statics, so the inset becomes the texture size times Screen.width / 1280. For example, a
		// 256x128 texture on a 640-wide screen gives 128x64. The statics are overwritten by the
		// next call, so each inset must be set right after its own calculation.
		guiControl.buttoncalculations(lock2.gameObject.guiTexture.pixelInset.width, lock2.gameObject.guiTexture.pixelInset.height, 1280, 480);
		lock2.pixelInset = new Rect(0, 0, Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);

		gunTitle = GameObject.Find("GunTitle").guiTexture;
		guiControl.buttoncalculations(gunTitle.gameObject.guiTexture.pixelInset.width, gunTitle.gameObject.guiTexture.pixelInset.height, 1280, 480);
		gunTitle.pixelInset = new Rect(0, 0, Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);

		healthProgBar = GameObject.Find("bar").guiTexture;

		GameObject healthProgressBar =GameObject.Find("healthProgressBar");
		_healthProgBarPos =  healthProgressBar.transform.position;
		// GUITexture positions are in viewport units (0 to 1), so adding 1 to y starts the bar
		// above the visible area. The tween later brings it down to the stored position.
		healthProgressBar.transform.position = new Vector3(_healthProgBarPos.x ,_healthProgBarPos.y+1,_healthProgBarPos.z);
		SetToScaleController(healthProgBar);

		upStrip = GameObject.Find("UpStrip").guiTexture;
		guiControl.buttoncalculations(upStrip.gameObject.guiTexture.pixelInset.width, upStrip.gameObject.guiTexture.pixelInset.height, 1280, 480);
		upStrip.pixelInset = new Rect(0, 0, Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);

		downStrip = GameObject.Find("downStrip").guiTexture;
		guiControl.buttoncalculations(downStrip.gameObject.guiTexture.pixelInset.width, downStrip.gameObject.guiTexture.pixelInset.height, 1280, 480);
		downStrip.pixelInset = new Rect(0, 0, Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);

		gunMessage = GameObject.Find("UnlockMessage").guiTexture;
		guiControl.buttoncalculations(gunMessage.gameObject.guiTexture.pixelInset.width, gunMessage.gameObject.guiTexture.pixelInset.height, 1280, 480);
		gunMessage.pixelInset = new Rect(0, 0, Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);

		gun1Info = GameObject.Find("gun1Info").guiTexture;
		gunInfoArray[0] = gun1Info.gameObject;
		guiControl.buttoncalculations(gun1Info.gameObject.guiTexture.pixelInset.width, gun1Info.gameObject.guiTexture.pixelInset.height, 1280, 480);
		gun1Info.pixelInset = new Rect(0, 0, Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);

		gun2Info = GameObject.Find("gun2Info").guiTexture;
		gunInfoArray[1] = gun2Info.gameObject;
		guiControl.buttoncalculations(gun2Info.gameObject.guiTexture.pixelInset.width, gun2Info.gameObject.guiTexture.pixelInset.height, 1280, 480);
		gun2Info.pixelInset = new Rect(0, 0, Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);

		gun3Info = GameObject.Find("gun3Info").guiTexture;
		gunInfoArray[2] = gun3Info.gameObject;
		guiControl.buttoncalculations(gun3Info.gameObject.guiTexture.pixelInset.width, gun3Info.gameObject.guiTexture.pixelInset.height, 1280, 480);
		gun3Info.pixelInset = new Rect(0, 0, Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);

		gun4Info = GameObject.Find("gun4Info").guiTexture;
		gunInfoArray[3] = gun4Info.gameObject;
		guiControl.buttoncalculations(gun4Info.gameObject.guiTexture.pixelInset.width, gun4Info.gameObject.guiTexture.pixelInset.height, 1280, 480);
		gun4Info.pixelInset = new Rect(0, 0, Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);

		gun5Info = GameObject.Find("gun5Info").guiTexture;
		gunInfoArray[4] = gun5Info.gameObject;
		guiControl.buttoncalculations(gun5Info.gameObject.guiTexture.pixelInset.width, gun5Info.gameObject.guiTexture.pixelInset.height, 1280, 480);
		gun5Info.pixelInset = new Rect(0, 0, Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);

		healthBar = GameObject.Find("HealthBar").guiTexture;
		_healthBarPos = healthBar.transform.position;
		healthBar.transform.position = new Vector3(_healthBarPos.x ,_healthBarPos.y + 1 ,_healthBarPos.z);
		SetToScaleController(healthBar);

		title = GameObject.Find("Title").guiTexture;
		_titlePos = title.transform.position;
		guiControl.buttoncalculations(title.gameObject.guiTexture.pixelInset.width, title.gameObject.guiTexture.pixelInset.height, 1280, 480);
		title.pixelInset = new Rect(0, 0, Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);

		backBtn = GameObject.Find("BackBtn").guiTexture;
		_backPos = backBtn.transform.position;
		// Subtracting 1 from y starts the button below the screen, and its tween slides it up into
		// place.
		backBtn.transform.position = new Vector3(_backPos.x ,_backPos.y-1,_backPos.z);
		guiControl.buttoncalculations(backBtn.gameObject.guiTexture.pixelInset.width, backBtn.gameObject.guiTexture.pixelInset.height, 1280, 480);
		backBtn.pixelInset = new Rect(0, 0, Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);

		nextBtn = GameObject.Find("NextBtn").guiTexture;
		_nextBtnPos = nextBtn.transform.position;
		nextBtn.transform.position = new Vector3(_nextBtnPos.x ,_nextBtnPos.y-1,_nextBtnPos.z);
		guiControl.buttoncalculations(nextBtn.gameObject.guiTexture.pixelInset.width, nextBtn.gameObject.guiTexture.pixelInset.height, 1280, 480);
		nextBtn.pixelInset = new Rect(0, 0, Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);

		homeBtn = GameObject.Find("HomeBtn").guiTexture;
		_homePos = homeBtn.transform.position;
		homeBtn.transform.position = new Vector3(_homePos.x ,_homePos.y+1,_homePos.z);
		guiControl.buttoncalculations(homeBtn.gameObject.guiTexture.pixelInset.width, homeBtn.gameObject.guiTexture.pixelInset.height, 1280, 480);
		homeBtn.pixelInset = new Rect(0, 0, Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);

		smallBoardBg = GameObject.Find("smallBoardBg").guiTexture;
		guiControl.buttoncalculations(smallBoardBg.gameObject.guiTexture.pixelInset.width, smallBoardBg.gameObject.guiTexture.pixelInset.height, 1280, 480);
		smallBoardBg.pixelInset = new Rect(0, 0, Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);

		moregameBtn = GameObject.Find("moreGames").guiTexture;
		_morePos = moregameBtn.transform.position;
		moregameBtn.transform.position = new Vector3(_morePos.x ,_morePos.y + 1 ,_morePos.z);
		guiControl.buttoncalculations(moregameBtn.gameObject.guiTexture.pixelInset.width, moregameBtn.gameObject.guiTexture.pixelInset.height, 1280, 480);
		moregameBtn.pixelInset = new Rect(0, 0, Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);

		ScrollNextBtn = GameObject.Find("ScrollNextBtn").guiTexture;
		_ScrollNextBtnPos = ScrollNextBtn.transform.position;
		guiControl.buttoncalculations(ScrollNextBtn.gameObject.guiTexture.pixelInset.width, ScrollNextBtn.gameObject.guiTexture.pixelInset.height, 1280, 480);
		ScrollNextBtn.pixelInset = new Rect(0, 0, Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);

		ScrollPrewBtn = GameObject.Find("ScrollPrewBtn").guiTexture;
		_ScrollPrewBtnPos = ScrollPrewBtn.transform.position;
		guiControl.buttoncalculations(ScrollPrewBtn.gameObject.guiTexture.pixelInset.width, ScrollPrewBtn.gameObject.guiTexture.pixelInset.height, 1280, 480);
		ScrollPrewBtn.pixelInset = new Rect(0, 0, Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);
		// The first gun has no earlier gun, so the previous button starts hidden.
		ScrollPrewBtn.gameObject.SetActive(false);

		// Each element tweens to the position it had in the scene before the offsets. The delays
		// are staggered from 0.5 to 1.2 seconds, so the elements arrive one after another.
		iTween.MoveTo(title.gameObject ,iTween.Hash("x",_titlePos.x,"y",_titlePos.y,"time",0.4,"delay",0.5,"easetype","easeOutQuint") );
		iTween.MoveTo(homeBtn.gameObject ,iTween.Hash("x",_homePos.x,"y",_homePos.y,"time",0.4,"delay",1,"easetype","easeOutQuint") );
		iTween.MoveTo(moregameBtn.gameObject ,iTween.Hash("x",_morePos.x,"y",_morePos.y,"time",0.4,"delay",0.8,"easetype","easeOutQuint") );
		iTween.MoveTo(backBtn.gameObject ,iTween.Hash("x",_backPos.x,"y",_backPos.y,"time",0.4,"delay",1.2,"easetype","easeOutQuint") );
		iTween.MoveTo(nextBtn.gameObject ,iTween.Hash("x",_nextBtnPos.x,"y",_nextBtnPos.y,"time",0.4,"delay",1.2,"easetype","easeOutQuint") );
		iTween.MoveTo(Guns.gameObject ,iTween.Hash("x",_GunsPos.x,"y",_GunsPos.y,"time",0.4,"delay",0.8,"easetype","easeOutQuint") );
		iTween.MoveTo(ScrollNextBtn.gameObject ,iTween.Hash("x",_ScrollNextBtnPos.x,"y",_ScrollNextBtnPos.y,"time",0.4,"delay",0.8,"easetype","easeOutQuint") );
		iTween.MoveTo(healthBar.gameObject ,iTween.Hash("x",_healthBarPos.x,"y",_healthBarPos.y,"time",0.4,"delay",0.8,"easetype","easeOutQuint") );
		iTween.MoveTo(healthProgressBar.gameObject ,iTween.Hash("x",_healthProgBarPos.x,"y",_healthProgBarPos.y,"time",0.4,"delay",0.8,"easetype","easeOutQuint") );


		// Only the first gun's info panel is visible at start, matching gunPosIndex 0.
		for (int i =0;i < gunInfoArray.Length; i++)
		{
			if(i == 0)
			{
				gunInfoArray[i].SetActive(true);
			}
			else
			{
				gunInfoArray[i].SetActive(false);
			}	
		}
	}

	void Update()
	{
		if(Input.GetMouseButtonDown(0))
		{
			// While the more-games view is showing, taps are ignored so they do not reach the
			// buttons underneath.
			if(!WebViewTest.ismoreGamesShowing)
				MovingControls(Input.mousePosition);
		}

		// The click handler has already run this frame, so this check sees the new clickCount. For
		// example, with unlockdGuns = 2, gun 1 (clickCount -1) passes because 2 >= 2. Gun 2
		// (clickCount -2) needs 3, so it falls to the locked branch.
		if(-(clickCount) == 0 && PlayerPrefs.GetInt(GameEnums.unlockdGuns) >= 1)
		{
			lock2.gameObject.SetActive(false);
			gunMessage.guiTexture.enabled = false;
			// This writes on every frame while an unlocked gun is shown, so PlayerPrefs keeps the
			// last unlocked gun the player looked at.
			PlayerPrefs.SetInt(GameEnums.currentGunActive,0);

		}
		else if(-(clickCount) == 1 && PlayerPrefs.GetInt(GameEnums.unlockdGuns) >= 2)
		{
			lock2.gameObject.SetActive(false);
			gunMessage.guiTexture.enabled = false;
			PlayerPrefs.SetInt(GameEnums.currentGunActive,1);
		}
		else if(-(clickCount) == 2 && PlayerPrefs.GetInt(GameEnums.unlockdGuns) >= 3)
		{
			lock2.gameObject.SetActive(false);
			gunMessage.guiTexture.enabled = false;
			PlayerPrefs.SetInt(GameEnums.currentGunActive,2);
		}
		else if(-(clickCount) == 3 && PlayerPrefs.GetInt(GameEnums.unlockdGuns) >= 4)
		{
			lock2.gameObject.SetActive(false);
			gunMessage.guiTexture.enabled = false;
			PlayerPrefs.SetInt(GameEnums.currentGunActive,3);
		}
		else if(-(clickCount) == 4 && PlayerPrefs.GetInt(GameEnums.unlockdGuns) >= 5)
		{
			lock2.gameObject.SetActive(false);
			gunMessage.guiTexture.enabled = false;
			PlayerPrefs.SetInt(GameEnums.currentGunActive,4);
		}
		else
		{
			lock2.gameObject.SetActive(true);
			// For gun index k the message is gunUnlockMessage[k - 1]. For example, clickCount -2
			// shows entry 1.
			gunMessage.guiTexture.texture = gunUnlockMessage[-(clickCount)-1];
			gunMessage.guiTexture.enabled = true;
		}

		// The dim alpha also disables the next button, because MovingControls only loads the
		// mission page when alpha is exactly 1.
		if(lock2.gameObject.activeInHierarchy)
		{
			Color dimmed = nextBtn.guiTexture.color;
			dimmed.a = 0.2f;
			nextBtn.guiTexture.color = dimmed;
		}
		else
		{
			Color opaque = nextBtn.guiTexture.color;
			opaque.a = 1f;
			nextBtn.guiTexture.color = opaque;
		}

	}

	/// <summary>
	/// This is called by name through Invoke so the scene loads after the fade.
	/// </summary>
	void LoadOnBack()
	{
		Application.LoadLevel("MenuPage");
	}

	void MovingControls(Vector2 position)
	{
		// Back and home do the same thing: start the background fade, then load MenuPage 0.4
		// seconds later so the fade can play first. These checks are separate ifs rather than
		// else-ifs, so one tap can trigger several buttons whose rects overlap.
		if(backBtn.GetScreenRect().Contains(position) || homeBtn.GetScreenRect().Contains(position))
		{
			GameObject.Find("BgFadeObj").GetComponent<BgFade>().FadeOut();
			Invoke("LoadOnBack", 0.4f);
		}


		if(moregameBtn.GetScreenRect().Contains(position))
		{
			// The store URI is handed to Application.OpenURL, and the page itself is not changed.
			Application.OpenURL("market://search?q=pub:Example Publisher");
		}

		// The activeInHierarchy test stops a hidden previous button from scrolling.
		if(ScrollPrewBtn.GetScreenRect().Contains(position) && ScrollPrewBtn.gameObject.activeInHierarchy)
		{
			clickCount++;
			ScrollNextBtn.gameObject.SetActive(true);

			// At x == 0 the strip is already on the first gun and does not move.
			if(Guns.transform.position.x != 0)
			{
				// After the increment, clickCount 0 means the first gun is selected again, so the
				// previous button hides.
				if(clickCount == 0)
				{
					ScrollPrewBtn.gameObject.SetActive(false);
				}
				// The index is decremented before use. For example, from gunPosIndex 2 the strip
				// moves to gunsPosArray[1] = -20 over 0.2 seconds.
				iTween.MoveTo(Guns.gameObject ,iTween.Hash("x",gunsPosArray[gunPosIndex-=1],"time",0.2));
				// Only the info panel whose index equals gunPosIndex stays active.
				for (int i =0;i < gunInfoArray.Length; i++)
				{
					if(i == gunPosIndex)
					{
						gunInfoArray[i].SetActive(true);
					}
					else
					{
						gunInfoArray[i].SetActive(false);
					}
				}
			}
		}

		// A next click selects a later gun and re-shows the previous button.
		if(ScrollNextBtn.GetScreenRect().Contains(position) && ScrollNextBtn.gameObject.activeInHierarchy )
		{
			clickCount--;
			if(clickCount < (totalGuns-1))
			{
				ScrollPrewBtn.gameObject.SetActive(true);
				// clickCount -4 is the fifth and last gun, so the next scroll button hides.
				if(clickCount == -4)
				{
					ScrollNextBtn.gameObject.SetActive(false);
				}

				if(Guns.transform.position.x != -30)
				{
					// The index is incremented before use. For example, from gun 0 the strip moves
					// to gunsPosArray[1] = -20 and gun1's panel index 1 becomes the visible one.
					iTween.MoveTo(Guns.gameObject ,iTween.Hash("x",gunsPosArray[gunPosIndex+=1],"time",0.2));
					for (int i =0;i < gunInfoArray.Length; i++)
					{
						if(i == gunPosIndex)
						{
							gunInfoArray[i].SetActive(true);
						}
						else
						{
							gunInfoArray[i].SetActive(false);
						}	
					}

				}
				print("next Level ....");
			}

		}
		
		// Only a fully opaque next button, meaning the selected gun is unlocked, loads
		// MissionSelectPage.
		if(nextBtn.GetScreenRect().Contains(position) )
		{
			if(nextBtn.guiTexture.color.a == 1)
				Application.LoadLevel("MissionSelectPage");
		}
		// The title is set after the scroll handling, so it always matches the newly selected gun.
		gunTitle.guiTexture.texture = gunTitlesArray[-(clickCount)];

	}

	/// <summary>
	/// The health bars are sized through ScaleController.scaledRect instead of guiControl. The rect
	/// is anchored at 0,0 and built from the texture's current inset width and height.
	/// </summary>
	void SetToScaleController(GUITexture guiObject)
	{
		guiObject.pixelInset = ScaleController.scaledRect(0,0,guiObject.gameObject.guiTexture.pixelInset.width,guiObject.gameObject.guiTexture.pixelInset.height);
	}

}
