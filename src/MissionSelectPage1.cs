/*
 * Drives a twelve-page mission picker built from legacy GUITexture elements. Start finds each
 * named scene object, resizes its pixel inset for the current screen, queues an interstitial ad
 * and slides the Back, Home and more-games buttons in with iTween. clickCount holds the page
 * state: it starts at 0, the Next and Prev buttons step it down to -11 and back up, and each step
 * moves the Levels object to the matching x in missionPosArray. Update reads that counter every
 * frame to choose which mission text and title image are visible, and toggles the single lock
 * overlay by comparing the page number with the unlocked count in PlayerPrefs. A tap on a mission
 * thumbnail that passes its unlock check sets Loading.levelName and Status.currentlevel and loads
 * the Loading scene. Back and Home start a fade and change scene 0.4 seconds later.
 */
using UnityEngine;
using ChartboostSDK;

public class MissionSelectPage1 : MonoBehaviour 
{
    private GUITexture backBtn;
    private GUITexture homeBtn;
    private GUITexture ScrollNextBtn;

    private GUITexture downStrip;
    private GUITexture upStrip;

    private GUITexture targetToKillText;
    private GUITexture targetToKillNumber;
    /// <summary>
    /// Assigned in the Inspector.
    /// </summary>
    public Texture[] targetToKillCount;
    private GUITexture mGamesBtn;
    private GUITexture screw;
    private GUITexture ScrollPrewBtn;
    private GUITexture Bg;
    private GUITexture title;
    
    private GUITexture boardBg;
    private GUITexture M1;
    private GUITexture M2;
    private GUITexture M3;
    private GUITexture M4;
    private GUITexture M5;
    private GUITexture M6;
    private GUITexture M7;
    private GUITexture M8;
    private GUITexture M9;
    private GUITexture M10;
    private GUITexture M11;
    private GUITexture M12;
    /// <summary>
    /// Number of mission pages. The Next handler compares clickCount against totalMissions - 1.
    /// </summary>
    private int totalMissions = 12;
    private GUITexture missionText1;
    private GUITexture missionText2;
    private GUITexture missionText3;
    private GUITexture missionText4;
    private GUITexture missionText5;
    private GUITexture missionText6;
    private GUITexture missionText7;
    private GUITexture missionText8;
    private GUITexture missionText9;
    private GUITexture missionText10;
    private GUITexture missionText11;
    private GUITexture missionText12;
     private int increase=1;
    private Vector3 _ScrollNextBtnPos = new Vector3(0.75f,0.46f,10f);
    /// <summary>
    /// Assigned in the Inspector and indexed 0 to 11 by Update, so it needs at least twelve entries
    /// or Update throws IndexOutOfRangeException on the later pages.
    /// </summary>
    public Texture[] titleImage;

    private GameObject levels;
    /// <summary>
    /// One lock overlay shared by every page. Update moves it between shown and hidden, and the
    /// mission tap checks for M2 to M12 read its activeInHierarchy rather than a per-mission lock.
    /// </summary>
    private GUITexture lock2;
    GameObject[] dots;
    Texture dotBig;
    Texture dotSmall;
    /// <summary>
    /// Page counter stored as a non-positive number: 0 is the first page and -11 the last. Next
    /// decrements it and Prev increments it, so -clickCount is the zero-based page index that
    /// Update switches on.
    /// </summary>
    int clickCount;
    [HideInInspector]
    public int totalUnlockedLevels;
    public static string lvlName;

    /// <summary>
    /// X positions for the Levels object, one per page, each 1.0 lower than the last. Index 0 is
    /// 0.36 and index 11 is -10.64.
    /// </summary>
    private float[] missionPosArray;
    /// <summary>
    /// Index into missionPosArray for the current scroll target. It starts at 0, Next
    /// pre-increments it and Prev pre-decrements it inside the array access.
    /// </summary>
    private int missionPosIndex;

    Vector3 _menuPos, _titlePos, _levelsPos, _homePos, _morePos, _backPos, _mGamesPos;

    void ShowAd()
    {
        // Shows a Chartboost interstitial at the default location.
        Chartboost.showInterstitial(CBLocation.Default);
        // The G+ bar call is made only when gameConfigs.mee tests true, which keeps the ad call
        // from depending on that object being present.
        if (gameConfigs.mee)
        {
            gameConfigs.mee.hideGplusBar();
        }
    }



    void Start()
    {
        // Invoke looks the method up by its name string, so renaming ShowAd without changing this
        // string silently stops the ad. The 0.3 second delay lets the scene start before the ad
        // appears.
        Invoke("ShowAd", 0.3f);
        // Filled here rather than at declaration. Each page shifts the strip by exactly 1.0 in x,
        // so page k sits at 0.36 - k.
        missionPosArray = new float[] { 0.36f, -0.64f, -1.64f, -2.64f, -3.64f, -4.64f, -5.64f, -6.64f, -7.64f, -8.64f, -9.64f, -10.64f };
        // GameObject.Find returns null when no active object has this name, and the next line
        // would then throw. The same requirement holds for every Find below.
        levels = GameObject.Find("Levels");
        _levelsPos = levels.transform.position;
        // GetInt returns 0 when the key has never been saved.
        totalUnlockedLevels = PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions);
        
        downStrip = GameObject.Find("downStrip").guiTexture;
        // buttoncalculations is called with the texture's authored inset size and a 1280x480
        // reference. The Rect on the next line then reads guiControl.ydashval and guiControl.zval,
        // so the call must come first.
        guiControl.buttoncalculations(downStrip.gameObject.guiTexture.pixelInset.width, downStrip.gameObject.guiTexture.pixelInset.height, 1280.0f, 480.0f);
        // Width and height are both derived from Screen.width, divided by the two values the
        // preceding call left in guiControl. The inset is anchored at 0,0.
        downStrip.pixelInset = new Rect(0, 0, Screen.width / guiControl.ydashval, Screen.width / guiControl.zval);
        upStrip = GameObject.Find("UpStrip").guiTexture;
        guiControl.buttoncalculations(upStrip.gameObject.guiTexture.pixelInset.width, upStrip.gameObject.guiTexture.pixelInset.height, 1280.0f, 480.0f);
        upStrip.pixelInset = new Rect(0, 0, Screen.width / guiControl.ydashval, Screen.width / guiControl.zval);

        title = GameObject.Find("Title").guiTexture;
        // Scaled through ScaleController instead of the guiControl pair used for the strips and
        // buttons.
        SetToScaleController(title);

        backBtn = GameObject.Find("BackBtn").guiTexture;
        // The final on-screen position is saved before the button is moved away, so the tween in
        // the last lines of Start can bring it back.
        _backPos = backBtn.transform.position;
        // GUITexture positions are in viewport units, so subtracting 1 from y places the button
        // one full screen height below its resting spot until the tween returns it.
        backBtn.transform.position = new Vector3(_backPos.x, _backPos.y - 1, _backPos.z);
        guiControl.buttoncalculations(backBtn.gameObject.guiTexture.pixelInset.width, backBtn.gameObject.guiTexture.pixelInset.height, 1280.0f, 480.0f);
        backBtn.pixelInset = new Rect(0, 0, Screen.width / guiControl.ydashval, Screen.width / guiControl.zval);

        mGamesBtn = GameObject.Find("moreGames").guiTexture;
        _morePos = mGamesBtn.transform.position;
        mGamesBtn.transform.position = new Vector3(_morePos.x, _morePos.y - 1, _morePos.z);
        guiControl.buttoncalculations(mGamesBtn.gameObject.guiTexture.pixelInset.width, mGamesBtn.gameObject.guiTexture.pixelInset.height, 1280.0f, 480.0f);
        mGamesBtn.pixelInset = new Rect(0, 0, Screen.width / guiControl.ydashval, Screen.width / guiControl.zval);

        homeBtn = GameObject.Find("HomeBtn").guiTexture;
        _homePos = homeBtn.transform.position;
        // Home is pushed up by one screen height instead of down, so it enters from above.
        homeBtn.transform.position = new Vector3(_homePos.x, _homePos.y + 1, _homePos.z);
        guiControl.buttoncalculations(homeBtn.gameObject.guiTexture.pixelInset.width, homeBtn.gameObject.guiTexture.pixelInset.height, 1280.0f, 480.0f);
        homeBtn.pixelInset = new Rect(0, 0, Screen.width / guiControl.ydashval, Screen.width / guiControl.zval);
        
        ScrollNextBtn = GameObject.Find("ScrollNextBtn").guiTexture;
        guiControl.buttoncalculations(ScrollNextBtn.gameObject.guiTexture.pixelInset.width, ScrollNextBtn.gameObject.guiTexture.pixelInset.height, 1280.0f, 480.0f);
        ScrollNextBtn.pixelInset = new Rect(0, 0, Screen.width / guiControl.ydashval, Screen.width / guiControl.zval);

        ScrollPrewBtn = GameObject.Find("ScrollPrewBtn").guiTexture;
        guiControl.buttoncalculations(ScrollPrewBtn.gameObject.guiTexture.pixelInset.width, ScrollPrewBtn.gameObject.guiTexture.pixelInset.height, 1280.0f, 480.0f);
        ScrollPrewBtn.pixelInset = new Rect(0, 0, Screen.width / guiControl.ydashval, Screen.width / guiControl.zval);

		boardBg = GameObject.Find("BoardBg").guiTexture;
		SetToScaleController(boardBg);
		
		// Twelve mission thumbnails, all scaled the same way. Their screen rects are the tap
		// targets in MovingControls.
		M1 = GameObject.Find("M1").guiTexture;
		SetToScaleController(M1);

		M2 = GameObject.Find("M2").guiTexture;
		SetToScaleController(M2);

		M3 = GameObject.Find("M3").guiTexture;
		SetToScaleController(M3);

		M4 = GameObject.Find("M4").guiTexture;
		SetToScaleController(M4);
		
		M5 = GameObject.Find("M5").guiTexture;
		SetToScaleController(M5);

		M6 = GameObject.Find("M6").guiTexture;
		SetToScaleController(M6);

		M7 = GameObject.Find("M7").guiTexture;
		SetToScaleController(M7);

		M8 = GameObject.Find("M8").guiTexture;
		SetToScaleController(M8);
		
		M9 = GameObject.Find("M9").guiTexture;
		SetToScaleController(M9);

		M10 = GameObject.Find("M10").guiTexture;
		SetToScaleController(M10);

		M11 = GameObject.Find("M11").guiTexture;
		SetToScaleController(M11);

		M12 = GameObject.Find("M12").guiTexture;
		SetToScaleController(M12);

		// The lock overlay's visibility is set every frame in Update. Start only finds and scales
		// it.
		lock2 = GameObject.Find("Lock2").guiTexture;
		SetToScaleController(lock2);

        // One text texture per mission. Update enables exactly one of them per frame according to
        // the page index.
        missionText1 = GameObject.Find("Mission1Text").guiTexture;
        guiControl.buttoncalculations(missionText1.gameObject.guiTexture.pixelInset.width, missionText1.gameObject.guiTexture.pixelInset.height, 1280.0f, 800.0f);
        missionText1.pixelInset = new Rect(0, 0, Screen.width / guiControl.ydashval, Screen.width / guiControl.zval);

        missionText2 = GameObject.Find("Mission2Text").guiTexture;
        guiControl.buttoncalculations(missionText2.gameObject.guiTexture.pixelInset.width, missionText2.gameObject.guiTexture.pixelInset.height, 1280.0f, 480.0f);
        missionText2.pixelInset = new Rect(0, 0, Screen.width / guiControl.ydashval, Screen.width / guiControl.zval);

        missionText3 = GameObject.Find("Mission3Text").guiTexture;
        guiControl.buttoncalculations(missionText3.gameObject.guiTexture.pixelInset.width, missionText3.gameObject.guiTexture.pixelInset.height, 1280.0f, 480.0f);
        missionText3.pixelInset = new Rect(0, 0, Screen.width / guiControl.ydashval, Screen.width / guiControl.zval);

        missionText4 = GameObject.Find("Mission4Text").guiTexture;
        guiControl.buttoncalculations(missionText4.gameObject.guiTexture.pixelInset.width, missionText4.gameObject.guiTexture.pixelInset.height, 1280.0f, 480.0f);
        missionText4.pixelInset = new Rect(0, 0, Screen.width / guiControl.ydashval, Screen.width / guiControl.zval);

        missionText5 = GameObject.Find("Mission5Text").guiTexture;
        guiControl.buttoncalculations(missionText5.gameObject.guiTexture.pixelInset.width, missionText5.gameObject.guiTexture.pixelInset.height, 1280.0f, 480.0f);
        missionText5.pixelInset = new Rect(0, 0, Screen.width / guiControl.ydashval, Screen.width / guiControl.zval);

        missionText6 = GameObject.Find("Mission6Text").guiTexture;
        guiControl.buttoncalculations(missionText6.gameObject.guiTexture.pixelInset.width, missionText6.gameObject.guiTexture.pixelInset.height, 1280.0f, 480.0f);
        missionText6.pixelInset = new Rect(0, 0, Screen.width / guiControl.ydashval, Screen.width / guiControl.zval);

        missionText7 = GameObject.Find("Mission7Text").guiTexture;
        guiControl.buttoncalculations(missionText7.gameObject.guiTexture.pixelInset.width, missionText7.gameObject.guiTexture.pixelInset.height, 1280.0f, 480.0f);
        missionText7.pixelInset = new Rect(0, 0, Screen.width / guiControl.ydashval, Screen.width / guiControl.zval);

        missionText8 = GameObject.Find("Mission8Text").guiTexture;
        guiControl.buttoncalculations(missionText8.gameObject.guiTexture.pixelInset.width, missionText8.gameObject.guiTexture.pixelInset.height, 1280.0f, 480.0f);
        missionText8.pixelInset = new Rect(0, 0, Screen.width / guiControl.ydashval, Screen.width / guiControl.zval);

        missionText9 = GameObject.Find("Mission9Text").guiTexture;
        guiControl.buttoncalculations(missionText9.gameObject.guiTexture.pixelInset.width, missionText9.gameObject.guiTexture.pixelInset.height, 1280.0f, 480.0f);
        missionText9.pixelInset = new Rect(0, 0, Screen.width / guiControl.ydashval, Screen.width / guiControl.zval);

        missionText10 = GameObject.Find("Mission10Text").guiTexture;
        guiControl.buttoncalculations(missionText10.gameObject.guiTexture.pixelInset.width, missionText10.gameObject.guiTexture.pixelInset.height, 1280.0f, 480.0f);
        missionText10.pixelInset = new Rect(0, 0, Screen.width / guiControl.ydashval, Screen.width / guiControl.zval);

        missionText11 = GameObject.Find("Mission11Text").guiTexture;
        guiControl.buttoncalculations(missionText11.gameObject.guiTexture.pixelInset.width, missionText11.gameObject.guiTexture.pixelInset.height, 1280.0f, 480.0f);
        missionText11.pixelInset = new Rect(0, 0, Screen.width / guiControl.ydashval, Screen.width / guiControl.zval);

        missionText12 = GameObject.Find("Mission12Text").guiTexture;
        guiControl.buttoncalculations(missionText12.gameObject.guiTexture.pixelInset.width, missionText12.gameObject.guiTexture.pixelInset.height, 1280.0f, 480.0f);
        missionText12.pixelInset = new Rect(0, 0, Screen.width / guiControl.ydashval, Screen.width / guiControl.zval);

        // Prev starts hidden because the view opens on page 0. Only a Next tap turns it back on.
        ScrollPrewBtn.gameObject.SetActive(false);
        // Levels is tweened to the position recorded at the top of Start over 0.4 seconds, after a
        // 0.8 second delay.
        iTween.MoveTo(levels.gameObject, iTween.Hash("x", _levelsPos.x, "y", _levelsPos.y, "time", 0.4, "delay", 0.8, "easetype", "easeOutQuint"));
        // The staggered delays (0.8, 1.1, then 1.2 for Back and Home) bring the pieces in one
        // after another. Each tween lasts 0.4 seconds and eases out.
        iTween.MoveTo(mGamesBtn.gameObject, iTween.Hash("x", _morePos.x, "y", _morePos.y, "time", 0.4, "delay", 1.1, "easetype", "easeOutQuint"));
        iTween.MoveTo(backBtn.gameObject, iTween.Hash("x", _backPos.x, "y", _backPos.y, "time", 0.4, "delay", 1.2, "easetype", "easeOutQuint"));
        iTween.MoveTo(homeBtn.gameObject, iTween.Hash("x", _homePos.x, "y", _homePos.y, "time", 0.4, "delay", 1.2, "easetype", "easeOutQuint"));
       
       
}
    // Update is called once per frame
    void Update()
    {

        // Input.GetMouseButtonDown(0) also fires for the first touch on mobile. The tap is
        // processed before the page branches below, so a page change shows in the same frame.
        if (Input.GetMouseButtonDown(0))
        {
            // Passes the screen position of the tap. GetScreenRect uses the same bottom-left pixel
            // origin as Input.mousePosition, so Contains can test it directly.
            MovingControls(Input.mousePosition);
        }
        // Negating the counter turns 0..-11 into page 0..11. If clickCount were ever outside that
        // range, no branch would match and the previous frame's text, title and lock state would
        // stay on screen.
        if (-clickCount == 0)
        {
            missionText1.guiTexture.enabled = true;
            missionText2.guiTexture.enabled = false;
            missionText3.guiTexture.enabled = false;
            missionText4.guiTexture.enabled = false;
            missionText5.guiTexture.enabled = false;
            missionText6.guiTexture.enabled = false;
            missionText7.guiTexture.enabled = false;
            missionText8.guiTexture.enabled = false;
            missionText9.guiTexture.enabled = false;
            missionText10.guiTexture.enabled = false;
            missionText11.guiTexture.enabled = false;
            missionText12.guiTexture.enabled = false;
            // Page 0 needs at least one unlocked mission. When the key has never been saved,
            // GetInt returns 0, so the lock is shown here as well.
            if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions) >= 1)
            {
                lock2.gameObject.SetActive(false);
            }
            else
            {
                lock2.gameObject.SetActive(true);
            }
            // Each branch writes the title texture on every frame, not only when the page changes.
            title.guiTexture.texture = titleImage[0];
            
        }
        else if (-clickCount == 1)
        {
            missionText1.guiTexture.enabled = false;
            missionText2.guiTexture.enabled = true;
            missionText3.guiTexture.enabled = false;
            missionText4.guiTexture.enabled = false;
            missionText5.guiTexture.enabled = false;
            missionText6.guiTexture.enabled = false;
            missionText7.guiTexture.enabled = false;
            missionText8.guiTexture.enabled = false;
            missionText9.guiTexture.enabled = false;
            missionText10.guiTexture.enabled = false;
            missionText11.guiTexture.enabled = false;
            missionText12.guiTexture.enabled = false;
            title.guiTexture.texture = titleImage[1];
            
            // Page k, counted from zero, hides the lock when the unlocked count is at least k + 1.
            // For example, with 3 unlocked, page 1 (mission 2) is open here, while page 3 shows
            // the lock.
            if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions) >= 2)
            {
                lock2.gameObject.SetActive(false);
            }
            else
            {
                lock2.gameObject.SetActive(true);
            }
        }

        else if (-clickCount == 2)
        {
            missionText1.guiTexture.enabled = false;
            missionText2.guiTexture.enabled = false;
            missionText3.guiTexture.enabled = true;
            missionText4.guiTexture.enabled = false;
            missionText5.guiTexture.enabled = false;
            missionText6.guiTexture.enabled = false;
            missionText7.guiTexture.enabled = false;
            missionText8.guiTexture.enabled = false;
            missionText9.guiTexture.enabled = false;
            missionText10.guiTexture.enabled = false;
            missionText11.guiTexture.enabled = false;
            missionText12.guiTexture.enabled = false;
            title.guiTexture.texture = titleImage[2];
            // Same pattern as the earlier branches: mission 3 is open when three or more missions
            // are unlocked.
            if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions) >= 3)
            {
                lock2.gameObject.SetActive(false);
            }
            else
            {
                lock2.gameObject.SetActive(true);
            }
        }
        else if (-clickCount == 3)
        {
            missionText1.guiTexture.enabled = false;
            missionText2.guiTexture.enabled = false;
            missionText3.guiTexture.enabled = false;
            missionText4.guiTexture.enabled = true;
            missionText5.guiTexture.enabled = false;
            missionText6.guiTexture.enabled = false;
            missionText7.guiTexture.enabled = false;
            missionText8.guiTexture.enabled = false;
            missionText9.guiTexture.enabled = false;
            missionText10.guiTexture.enabled = false;
            missionText11.guiTexture.enabled = false;
            missionText12.guiTexture.enabled = false;
            title.guiTexture.texture = titleImage[3];
            // Mission 4 is open from four unlocked missions.
            if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions) >= 4)
            {
                lock2.gameObject.SetActive(false);
            }
            else
            {
                lock2.gameObject.SetActive(true);
            }
        }
        else if (-clickCount == 4)
        {
            missionText1.guiTexture.enabled = false;
            missionText2.guiTexture.enabled = false;
            missionText3.guiTexture.enabled = false;
            missionText4.guiTexture.enabled = false;
            missionText5.guiTexture.enabled = true;
            missionText6.guiTexture.enabled = false;
            missionText7.guiTexture.enabled = false;
            missionText8.guiTexture.enabled = false;
            missionText9.guiTexture.enabled = false;
            missionText10.guiTexture.enabled = false;
            missionText11.guiTexture.enabled = false;
            missionText12.guiTexture.enabled = false;
            title.guiTexture.texture = titleImage[4];
            // Mission 5 is open from five unlocked missions.
            if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions) >= 5)
            {
                lock2.gameObject.SetActive(false);
            }
            else
            {
                lock2.gameObject.SetActive(true);
            }
        }
        else if (-clickCount == 5)
        {
            missionText1.guiTexture.enabled = false;
            missionText2.guiTexture.enabled = false;
            missionText3.guiTexture.enabled = false;
            missionText4.guiTexture.enabled = false;
            missionText5.guiTexture.enabled = false;
            missionText6.guiTexture.enabled = true;
            missionText7.guiTexture.enabled = false;
            missionText8.guiTexture.enabled = false;
            missionText9.guiTexture.enabled = false;
            missionText10.guiTexture.enabled = false;
            missionText11.guiTexture.enabled = false;
            missionText12.guiTexture.enabled = false;
            title.guiTexture.texture = titleImage[5];
            // Mission 6 is open from six unlocked missions.
            if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions) >= 6)
            {
                lock2.gameObject.SetActive(false);
            }
            else
            {
                lock2.gameObject.SetActive(true);
            }
        }
        else if (-clickCount == 6)
        {
            missionText1.guiTexture.enabled = false;
            missionText2.guiTexture.enabled = false;
            missionText3.guiTexture.enabled = false;
            missionText4.guiTexture.enabled = false;
            missionText5.guiTexture.enabled = false;
            missionText6.guiTexture.enabled = false;
            missionText7.guiTexture.enabled = true;
            missionText8.guiTexture.enabled = false;
            missionText9.guiTexture.enabled = false;
            missionText10.guiTexture.enabled = false;
            missionText11.guiTexture.enabled = false;
            missionText12.guiTexture.enabled = false;
            title.guiTexture.texture = titleImage[6];
            // Mission 7 is open from seven unlocked missions.
            if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions) >= 7)
            {
                lock2.gameObject.SetActive(false);
            }
            else
            {
                lock2.gameObject.SetActive(true);
            }
        }
        else if (-clickCount == 7)
        {
            missionText1.guiTexture.enabled = false;
            missionText2.guiTexture.enabled = false;
            missionText3.guiTexture.enabled = false;
            missionText4.guiTexture.enabled = false;
            missionText5.guiTexture.enabled = false;
            missionText6.guiTexture.enabled = false;
            missionText7.guiTexture.enabled = false;
            missionText8.guiTexture.enabled = true;
            missionText9.guiTexture.enabled = false;
            missionText10.guiTexture.enabled = false;
            missionText11.guiTexture.enabled = false;
            missionText12.guiTexture.enabled = false;
            title.guiTexture.texture = titleImage[7];
            // Mission 8 is open from eight unlocked missions.
            if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions) >= 8)
            {
                lock2.gameObject.SetActive(false);
            }
            else
            {
                lock2.gameObject.SetActive(true);
            }
        }
        else if (-clickCount == 8)
        {
            missionText1.guiTexture.enabled = false;
            missionText2.guiTexture.enabled = false;
            missionText3.guiTexture.enabled = false;
            missionText4.guiTexture.enabled = false;
            missionText5.guiTexture.enabled = false;
            missionText6.guiTexture.enabled = false;
            missionText7.guiTexture.enabled = false;
            missionText8.guiTexture.enabled = false;
            missionText9.guiTexture.enabled = true;
            missionText10.guiTexture.enabled = false;
            missionText11.guiTexture.enabled = false;
            missionText12.guiTexture.enabled = false;
            title.guiTexture.texture = titleImage[8];
            // Mission 9 is open from nine unlocked missions.
            if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions) >= 9)
            {
                lock2.gameObject.SetActive(false);
            }
            else
            {
                lock2.gameObject.SetActive(true);
            }
        }
        else if (-clickCount == 9)
        {
            missionText1.guiTexture.enabled = false;
            missionText2.guiTexture.enabled = false;
            missionText3.guiTexture.enabled = false;
            missionText4.guiTexture.enabled = false;
            missionText5.guiTexture.enabled = false;
            missionText6.guiTexture.enabled = false;
            missionText7.guiTexture.enabled = false;
            missionText8.guiTexture.enabled = false;
            missionText9.guiTexture.enabled = false;
            missionText10.guiTexture.enabled = true;
            missionText11.guiTexture.enabled = false;
            missionText12.guiTexture.enabled = false;
            title.guiTexture.texture = titleImage[9];
            // Mission 10 is open from ten unlocked missions.
            if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions) >= 10)
            {
                lock2.gameObject.SetActive(false);
            }
            else
            {
                lock2.gameObject.SetActive(true);
            }
        }
        else if (-clickCount == 10)
        {
            missionText1.guiTexture.enabled = false;
            missionText2.guiTexture.enabled = false;
            missionText3.guiTexture.enabled = false;
            missionText4.guiTexture.enabled = false;
            missionText5.guiTexture.enabled = false;
            missionText6.guiTexture.enabled = false;
            missionText7.guiTexture.enabled = false;
            missionText8.guiTexture.enabled = false;
            missionText9.guiTexture.enabled = false;
            missionText10.guiTexture.enabled = false;
            missionText11.guiTexture.enabled = true;
            missionText12.guiTexture.enabled = false;
            title.guiTexture.texture = titleImage[10];
            // Mission 11 is open from eleven unlocked missions.
            if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions) >= 11)
            {
                lock2.gameObject.SetActive(false);
            }
            else
            {
                lock2.gameObject.SetActive(true);
            }
        }
        else if (-clickCount == 11)
        {
            missionText1.guiTexture.enabled = false;
            missionText2.guiTexture.enabled = false;
            missionText3.guiTexture.enabled = false;
            missionText4.guiTexture.enabled = false;
            missionText5.guiTexture.enabled = false;
            missionText6.guiTexture.enabled = false;
            missionText7.guiTexture.enabled = false;
            missionText8.guiTexture.enabled = false;
            missionText9.guiTexture.enabled = false;
            missionText10.guiTexture.enabled = false;
            missionText11.guiTexture.enabled = false;
            // Last page, reached at clickCount -11, where the Next button is hidden.
            missionText12.guiTexture.enabled = true;
            title.guiTexture.texture = titleImage[11];
            // All twelve missions must be unlocked for the lock to hide on the final page.
            if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions) >= 12)
            {
                lock2.gameObject.SetActive(false);
            }
            else
            {
                lock2.gameObject.SetActive(true);
            }
        }

    }

    /// <summary>
    /// Called by name through Invoke from the Back tap, so the string there must match this method
    /// name.
    /// </summary>
    void LoadOnBack()
    {
       
        // Application.LoadLevel needs the scene to be listed in the build settings.
        Application.LoadLevel("UpgradePage");
    }

    /// <summary>
    /// Called by name through Invoke from the Home tap.
    /// </summary>
    void LoadOnMenu()
    {
       
			Application.LoadLevel("MenuPage");
    }
    
    /// <summary>
    /// Each button test is a separate if, so a tap whose position falls inside overlapping rects
    /// triggers every matching action. The mission checks at the end form an else-if chain, so only
    /// the first match wins.
    /// </summary>
    void MovingControls(Vector2 position)
    {
       
        if (backBtn.GetScreenRect().Contains(position))
        {
			// The fade starts at once, and the scene change is delayed by 0.4 seconds so the fade
			// can play first.
			GameObject.Find ("BgFadeObj").GetComponent<BgFade> ().FadeOut ();
			Invoke("LoadOnBack",0.4f);
        }
        if (homeBtn.GetScreenRect().Contains(position))
        {
			GameObject.Find ("BgFadeObj").GetComponent<BgFade> ().FadeOut ();
			Invoke("LoadOnMenu",0.4f);
        }
        if (mGamesBtn.GetScreenRect().Contains(position))
        {
            // Opens an external store search through the platform. No fade or scene change
            // follows.
            Application.OpenURL("market://search?q=pub:Example Publisher");
        }
        if (ScrollPrewBtn.GetScreenRect().Contains(position))
        {
            // A tap inside the rect is ignored while the button is inactive, so the hidden Prev on
            // page 0 cannot scroll.
            if (ScrollPrewBtn.gameObject.activeInHierarchy)
            {
                // Moves one page back, toward 0. Next is re-enabled because leaving the last page
                // makes it valid again.
                clickCount++;

                ScrollNextBtn.gameObject.SetActive(true);
                // The scroll is skipped when the Levels x is exactly 0. In that case the counter
                // has already changed but missionPosIndex has not.
                if (levels.transform.position.x != 0)
                {
                    // Arriving at page 0 hides Prev again.
                    if(clickCount==0)
                       ScrollPrewBtn.gameObject.SetActive(false);
                    // The index is decremented before it is read. From index 3 it becomes 2, and
                    // the strip tweens to -1.64 over 0.2 seconds.
                    iTween.MoveTo(levels, iTween.Hash("x", missionPosArray[missionPosIndex -= 1], "time", 0.2));
                }
            }
        }
        if (ScrollNextBtn.GetScreenRect().Contains(position))
        {
            if (ScrollNextBtn.gameObject.activeInHierarchy)
            {

                // Moves one page forward: clickCount goes from 0 to -1 on the first tap, which is
                // page 1 in Update.
                clickCount--;

                if (clickCount < totalMissions - 1)
                {
                    // Any forward step leaves page 0, so Prev becomes available.
                    ScrollPrewBtn.gameObject.SetActive(true);
                    // -11 is page 11, the twelfth page, so Next hides to stop further steps past
                    // the last mission.
                    if (clickCount == -11)
                        ScrollNextBtn.gameObject.SetActive(false);
                    // The tween is skipped when the Levels x is exactly -30.
                    if (levels.transform.position.x != -30)
                    {
                        // Pre-increments the index before reading it. Index 0 becomes 1 and the
                        // strip tweens to -0.64. Because Next hides at clickCount -11, the index
                        // reaches 11 at most in normal use.
                        iTween.MoveTo(levels, iTween.Hash("x", missionPosArray[missionPosIndex += 1], "time", 0.2));
                    } 
                }
            }

            

        } 

        //mission1   

		if (M1.GetScreenRect().Contains(position))
		{
			// The M1 check tests only the rect, with no active or lock condition. The level name
			// is "level" followed by the mission number, here "level1", and Status.currentlevel
			// gets the same number.
			Loading.levelName = "level" + 1;
			Status.currentlevel = 1;
			// Loads the intermediate Loading scene. Loading.levelName is a static field and
			// survives the scene change.
			Application.LoadLevel ("Loading");
		}
		else
		if (M2.GetScreenRect().Contains(position) && M2.gameObject.activeInHierarchy && !lock2.gameObject.activeInHierarchy)
		{
			Loading.levelName = "level" + 2;
			Status.currentlevel = 2;
			Application.LoadLevel ("Loading");
		}
		else
		if (M3.GetScreenRect().Contains(position) && M3.gameObject.activeInHierarchy && !lock2.gameObject.activeInHierarchy)
		{
			Loading.levelName = "level" + 3;
			Status.currentlevel = 3;
			Application.LoadLevel ("Loading");
		}
		else
		if (M4.GetScreenRect().Contains(position) && M4.gameObject.activeInHierarchy && !lock2.gameObject.activeInHierarchy)
		{
			Loading.levelName = "level" + 4;
			Status.currentlevel = 4;
			Application.LoadLevel ("Loading");
		}
		else
		if (M5.GetScreenRect().Contains(position) && M5.gameObject.activeInHierarchy && !lock2.gameObject.activeInHierarchy)
		{
			Loading.levelName = "level" + 5;
			Status.currentlevel = 5;
			Application.LoadLevel ("Loading");
		}
		else
		if (M6.GetScreenRect().Contains(position) && M6.gameObject.activeInHierarchy && !lock2.gameObject.activeInHierarchy)
		{
			Loading.levelName = "level" + 6;
			Status.currentlevel = 6;
			Application.LoadLevel ("Loading");
		}
		else
		if (M7.GetScreenRect().Contains(position) && M7.gameObject.activeInHierarchy && !lock2.gameObject.activeInHierarchy)
		{
			Loading.levelName = "level" + 7;
			Status.currentlevel = 7;
			Application.LoadLevel ("Loading");
		}
		else
		if (M8.GetScreenRect().Contains(position) && M8.gameObject.activeInHierarchy && !lock2.gameObject.activeInHierarchy)
		{
			Loading.levelName = "level" + 8;
			Status.currentlevel = 8;
			Application.LoadLevel ("Loading");
		}
		else
		if (M9.GetScreenRect().Contains(position) && M9.gameObject.activeInHierarchy && !lock2.gameObject.activeInHierarchy)
		{
			Loading.levelName = "level" + 9;
			Status.currentlevel = 9;
			Application.LoadLevel ("Loading");
		}
		else
		if (M10.GetScreenRect().Contains(position) && PlayerPrefs.GetInt (GameEnums.TotalUnlockedMissions) >= 10 && !lock2.gameObject.activeInHierarchy)
		{
			Loading.levelName = "level" + 10;
			Status.currentlevel = 10;
			Application.LoadLevel ("Loading");
		}
		else
		if (M11.GetScreenRect().Contains(position) && PlayerPrefs.GetInt (GameEnums.TotalUnlockedMissions) >= 11 && !lock2.gameObject.activeInHierarchy)
		{
			Loading.levelName = "level" + 11;
			Status.currentlevel = 11;
			Application.LoadLevel ("Loading");
		}
		else
		if (M12.GetScreenRect().Contains(position) && PlayerPrefs.GetInt (GameEnums.TotalUnlockedMissions) >= 12 && !lock2.gameObject.activeInHierarchy)
		{
			Loading.levelName = "level" + 12;
			Status.currentlevel = 12;
			Application.LoadLevel ("Loading");
		}
    }
	/// <summary>
	/// Replaces the inset with the rect ScaleController.scaledRect returns for the texture's
	/// current width and height, anchored at 0,0.
	/// </summary>
	private void SetToScaleController (GUITexture guiObject)
	{
		// The size is read from the inset already on the texture. A second call on the same
		// texture would therefore pass the size set by the first call.
		guiObject.pixelInset = ScaleController.scaledRect(0, 0, guiObject.gameObject.guiTexture.pixelInset.width, guiObject.gameObject.guiTexture.pixelInset.height);
	}
}
