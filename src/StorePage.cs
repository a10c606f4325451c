/*
 * Runs a store screen. On start it finds named GUITexture objects in the scene, sizes each one
 * from its authored pixel inset against a 1280×480 reference, moves several off their resting
 * spots, and tweens them back in a staggered order with iTween. It then hides the ad-removal buy
 * button if a saved flag says that item was bought, starts Google in-app billing and subscribes
 * four handlers, which OnDestroy removes. Update sends each left click to MovingControls, which
 * navigates, opens a store search or starts a purchase. Purchase and inventory results write
 * unlocks to PlayerPrefs and rerun checkLocks so the buttons match saved state.
 */
using UnityEngine;
using System.Collections.Generic;
using Prime31;

public class StorePage : MonoBehaviour {

    /// <summary>
    /// UI variables
    /// </summary>

    GUITexture backBtn;
    GUITexture homeBtn;
    GUITexture moregameBtn;
    GUITexture NAdsBuyBtn;
    GUITexture levelandGunUnlockBuyBtn;

    GUITexture NoAdsBg;
    GUITexture AllGunsBg;
    GUITexture  LevelsAnGunsBg;
    GUITexture storeBg;
    GUITexture title;
    GUITexture boardBg;

    public Texture[] gunTitlesArray;

    GUITexture downStrip;
    GUITexture upStrip;
    GUITexture whiteStrip;
    
    /// <summary>
    /// Resting positions are captured before Start moves the objects away, and the iTween MoveTo
    /// calls later send each object back to these points.
    /// </summary>
    Vector3 _titlePos;
    Vector3 _noAdsBuyBgPos;
    Vector3 _uLockLevelsAndGunsBuyBgPos;
    Vector3 _buyNoAdssBtnPos;
    Vector3 _homePos;
    Vector3 _morePos;
    Vector3 _backPos;
    Vector3 _boardPos;
    Vector3 _ScrollNextBtnPos;
    
    /// <summary>
    /// Set when a purchase request is sent and cleared by both purchase callbacks, so clicks on
    /// either buy button are ignored while a request is pending.
    /// </summary>
    bool  onTimeclick;
    bool mgamesclicked;
    // Use this for initialization
    void Start () {

        downStrip = GameObject.Find("downStrip").guiTexture;        
        // buttoncalculations takes the texture's authored width and height plus the 1280×480
        // reference and sets guiControl.ydashval and zval. The next line reads those shared
        // values, so each pair of calls must stay together and in this order, because every
        // element overwrites them.
        guiControl.buttoncalculations(downStrip.gameObject.guiTexture.pixelInset.width,downStrip.gameObject.guiTexture.pixelInset.height,1280,480);        
        // Width and height are both Screen.width divided by a factor, so the element keeps its
        // aspect ratio as the screen width changes, whatever the screen height.
        downStrip.pixelInset = new Rect(0, 0, Screen.width/guiControl.ydashval, Screen.width /guiControl.zval);
        
        upStrip = GameObject.Find("UpStrip").guiTexture;        
        guiControl.buttoncalculations(upStrip.gameObject.guiTexture.pixelInset.width, upStrip.gameObject.guiTexture.pixelInset.height,1280,480);        
        upStrip.pixelInset = new Rect(0, 0, Screen.width/guiControl.ydashval, Screen.width /guiControl.zval);

        whiteStrip = GameObject.Find("whiteStrip").guiTexture;        
        guiControl.buttoncalculations(whiteStrip.gameObject.guiTexture.pixelInset.width, whiteStrip.gameObject.guiTexture.pixelInset.height,1280,480);        
        whiteStrip.pixelInset = new Rect(0, 0, Screen.width/guiControl.ydashval, Screen.width /guiControl.zval);

        NoAdsBg = GameObject.Find("NoAds").guiTexture;        
        _noAdsBuyBgPos = NoAdsBg.transform.position;
        // Adds one unit to x. In GUITexture viewport coordinates, x = 1 is the right screen edge,
        // so the panel starts off screen until its MoveTo slides it back.
        NoAdsBg.gameObject.transform.localPosition =  new Vector3(_noAdsBuyBgPos.x+1,_noAdsBuyBgPos.y,_noAdsBuyBgPos.z);
        guiControl.buttoncalculations(NoAdsBg.gameObject.guiTexture.pixelInset.width,NoAdsBg.gameObject.guiTexture.pixelInset.height,1280,480);        
        NoAdsBg.pixelInset = new Rect(0, 0, Screen.width/guiControl.ydashval, Screen.width /guiControl.zval);


        LevelsAnGunsBg = GameObject.Find("ulLevel&Guns").guiTexture;        
        _uLockLevelsAndGunsBuyBgPos = LevelsAnGunsBg.transform.position;
        LevelsAnGunsBg.gameObject.transform.localPosition =  new Vector3(_uLockLevelsAndGunsBuyBgPos.x+1,_uLockLevelsAndGunsBuyBgPos.y,_uLockLevelsAndGunsBuyBgPos.z);
        guiControl.buttoncalculations(LevelsAnGunsBg.gameObject.guiTexture.pixelInset.width,LevelsAnGunsBg.gameObject.guiTexture.pixelInset.height,1280,480);        
        LevelsAnGunsBg.pixelInset = new Rect(0, 0, Screen.width/guiControl.ydashval, Screen.width /guiControl.zval);

        title = GameObject.Find("Title").guiTexture;        
        // The title is not moved, so its MoveTo targets the spot it already occupies.
        _titlePos = title.transform.position;            
        guiControl.buttoncalculations(title.gameObject.guiTexture.pixelInset.width,title.gameObject.guiTexture.pixelInset.height,1280,480);        
        title.pixelInset = new Rect(0, 0, Screen.width/guiControl.ydashval, Screen.width /guiControl.zval);

          
        NAdsBuyBtn = GameObject.Find("NoAdsBuyBtn").guiTexture;        
        _buyNoAdssBtnPos = NAdsBuyBtn.transform.position;        
        guiControl.buttoncalculations(NAdsBuyBtn.gameObject.guiTexture.pixelInset.width,NAdsBuyBtn.gameObject.guiTexture.pixelInset.height,1280,480);        
        NAdsBuyBtn.pixelInset = new Rect(0, 0, Screen.width/guiControl.ydashval, Screen.width /guiControl.zval);


       levelandGunUnlockBuyBtn = GameObject.Find("GunsAndLevelsBuyBtn").guiTexture;        
        guiControl.buttoncalculations(levelandGunUnlockBuyBtn.gameObject.guiTexture.pixelInset.width,levelandGunUnlockBuyBtn.gameObject.guiTexture.pixelInset.height,1280,480);        
        levelandGunUnlockBuyBtn.pixelInset = new Rect(0, 0, Screen.width/guiControl.ydashval, Screen.width /guiControl.zval);

        backBtn = GameObject.Find("BackBtn").guiTexture;        
        _backPos = backBtn.transform.position;
        // Starts one unit below its resting place, which is off the bottom of the screen, and is
        // later tweened up to _backPos.
        backBtn.transform.position = new Vector3(_backPos.x, _backPos.y - 1, _backPos.z);
        guiControl.buttoncalculations(backBtn.gameObject.guiTexture.pixelInset.width,backBtn.gameObject.guiTexture.pixelInset.height,1280,480);        
        backBtn.pixelInset = new Rect(0, 0, Screen.width/guiControl.ydashval, Screen.width /guiControl.zval);
        
        homeBtn = GameObject.Find("HomeBtn").guiTexture;        
        _homePos = homeBtn.transform.position;
        // The home and more-games buttons start one unit above their resting places and drop in
        // later.
        homeBtn.transform.position = new Vector3(_homePos.x, _homePos.y + 1, _homePos.z);
        guiControl.buttoncalculations(homeBtn.gameObject.guiTexture.pixelInset.width,homeBtn.gameObject.guiTexture.pixelInset.height,1280,480);
        homeBtn.pixelInset = new Rect(0, 0, Screen.width/guiControl.ydashval, Screen.width /guiControl.zval);

        boardBg = GameObject.Find("BoardBg").guiTexture;        
        
        // The board is sized through ScaleController instead of the guiControl pair used for the
        // other elements.
        SetToScaleController(boardBg);

        moregameBtn = GameObject.Find("moreGames").guiTexture;        
        _morePos = moregameBtn.transform.position;
        moregameBtn.transform.position = new Vector3(_morePos.x, _morePos.y + 1, _morePos.z);
        guiControl.buttoncalculations(moregameBtn.gameObject.guiTexture.pixelInset.width,moregameBtn.gameObject.guiTexture.pixelInset.height,1280,480);
        moregameBtn.pixelInset = new Rect(0, 0, Screen.width/guiControl.ydashval, Screen.width /guiControl.zval);

        // Staggered timing: the board scales to zero on x and y from 0.1 s; the title and ad panel
        // move at 0.5 s and the unlock panel at 0.7 s; home, more-games and back follow at 1.0,
        // 1.1 and 1.2 s. Each move lasts 0.4 s.
        iTween.ScaleTo(boardBg.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.8f, "delay", 0.1, "easetype", "easeOutQuint"));
      
        iTween.MoveTo(title.gameObject, iTween.Hash("x", _titlePos.x, "y", _titlePos.y, "time", 0.4, "delay", 0.5, "easetype", "easeOutQuint"));

        iTween.MoveTo(homeBtn.gameObject, iTween.Hash("x", _homePos.x, "y", _homePos.y, "time", 0.4, "delay", 1, "easetype", "easeOutQuint"));
        iTween.MoveTo(moregameBtn.gameObject, iTween.Hash("x", _morePos.x, "y", _morePos.y, "time", 0.4, "delay", 1.1, "easetype", "easeOutQuint"));
        iTween.MoveTo(backBtn.gameObject, iTween.Hash("x", _backPos.x, "y", _backPos.y, "time", 0.4, "delay", 1.2, "easetype", "easeOutQuint"));

        iTween.MoveTo(NoAdsBg.gameObject, iTween.Hash("x", _noAdsBuyBgPos.x, "y", _noAdsBuyBgPos.y, "time", 0.4, "delay", 0.5, "easetype", "easeOutQuint"));
        iTween.MoveTo(LevelsAnGunsBg.gameObject, iTween.Hash("x", _uLockLevelsAndGunsBuyBgPos.x, "y", _uLockLevelsAndGunsBuyBgPos.y, "time", 0.4, "delay", 0.7, "easetype", "easeOutQuint"));

        // Reads only PlayerPrefs, so it works before billing is set up.
        checkLocks();


        string base64EncodedPublicKey = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
        

        
        // validate purchases before handling any events
        GoogleIAB.init( base64EncodedPublicKey );
       
        
        // Listen to the billing events
        GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
        GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;

        GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
        GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
        
        onTimeclick = false;

    }

    void OnDestroy () {
        // The manager events are reached through the type, so they outlive this scene. Without
        // these removals, callbacks would still reach this object after a LoadLevel destroys it.
        GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
        GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
        GoogleIABManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
        GoogleIABManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
    }
    
     /// <summary>
     /// Only deactivates the ad button, and only when the stored string is exactly "true". Any
     /// other value leaves the button as it is, and this method never re-enables it.
     /// </summary>
     private void checkLocks(){
     
           if (PlayerPrefs.GetString(GameEnums.NoAdsDone) == "true"){              
              NAdsBuyBtn.gameObject.SetActive(false);
           }
     
     }

    /// <summary>
    /// Clears onTimeclick so the buy buttons accept clicks again. Each recognised product id writes
    /// its unlock to PlayerPrefs and hides its own button. Any other id changes nothing but the
    /// flag.
    /// </summary>
    private void purchaseSucceededEvent( GooglePurchase purchase)
	{
        onTimeclick = false;
        if (purchase.productId == "com.cyrivo.sniperduty3d.noads")
        {           
          PlayerPrefs.SetString(GameEnums.NoAdsDone, "true");           
          NAdsBuyBtn.gameObject.SetActive(false);
        }
        
        if (purchase.productId == "com.cyrivo.sniperduty3d.unlockallgunsandlevels")
        {   
            // Writes absolute totals of 12 missions and 5 guns, replacing whatever counts were
            // stored before.
            PlayerPrefs.SetInt(GameEnums.TotalUnlockedMissions, 12);
            PlayerPrefs.SetInt(GameEnums.unlockdGuns, 5);
            levelandGunUnlockBuyBtn.gameObject.SetActive(false);
        }

        checkLocks();
	}

	/// <summary>
	/// Clears the flag and queries inventory for both product ids. Any ownership the store reports
	/// is then applied by queryInventorySucceededEvent.
	/// </summary>
	void purchaseFailedEvent(string error, int errorcode)
	{
        onTimeclick = false;		
		string[] skus = new string[] { "com.cyrivo.sniperduty3d.noads", "com.cyrivo.sniperduty3d.unlockallgunsandlevels" };
		GoogleIAB.queryInventory( skus );
	}

	void queryInventoryFailedEvent(string error)
	{
	}

    			

	/// <summary>
	/// Applies each owned purchase the way purchaseSucceededEvent does but hides no button
	/// directly. The checkLocks call that follows hides only the ad button. With empty lists,
	/// nothing is written and checkLocks still runs.
	/// </summary>
	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		Debug.Log( string.Format( "queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count ) );
		Prime31.Utils.logObject( purchases );
		Prime31.Utils.logObject( skus );
        foreach (GooglePurchase purchase in purchases)
        {                
            if (purchase.productId == "com.cyrivo.sniperduty3d.noads")
            {
                PlayerPrefs.SetString(GameEnums.NoAdsDone, "true");
            } 
            if (purchase.productId == "com.cyrivo.sniperduty3d.unlockallgunsandlevels")
            {   
                PlayerPrefs.SetInt(GameEnums.TotalUnlockedMissions, 12);
                PlayerPrefs.SetInt(GameEnums.unlockdGuns, 5);
            
            }            
        }
        checkLocks();
	}
		
	// Update is called once per frame
	void Update () {
        // GetMouseButtonDown is true only on the frame the press begins, so holding the button
        // triggers one action. While WebViewTest reports the more-games view as showing, clicks
        // are not handled here.
        if (Input.GetMouseButtonDown(0))
        {
            if(!WebViewTest.ismoreGamesShowing){
                MovingControls(Input.mousePosition);
            }
            
        }
	}	

    void MovingControls(Vector2 position)
    {
        // GetScreenRect and Input.mousePosition are both in pixels. Nothing returns early, so if
        // rects overlap, one click can run more than one branch below.
        if (backBtn.GetScreenRect().Contains(position) || homeBtn.GetScreenRect().Contains(position))
        {
            Application.LoadLevel("MenuPage");
        }
        
        // The activeInHierarchy test stops a hidden button's rect from responding. Because
        // onTimeclick is set at once, at most one of the two purchases starts per click even when
        // both rects match.
        if (NAdsBuyBtn.GetScreenRect().Contains(position) && !onTimeclick && NAdsBuyBtn.gameObject.activeInHierarchy)
        {
        
            GoogleIAB.purchaseProduct("com.cyrivo.sniperduty3d.noads", "payload that gets stored and returned");
            onTimeclick = true;
        }
        if (levelandGunUnlockBuyBtn.GetScreenRect().Contains(position) && !onTimeclick && levelandGunUnlockBuyBtn.gameObject.activeInHierarchy)
        {
        
            GoogleIAB.purchaseProduct("com.cyrivo.sniperduty3d.unlockallgunsandlevels", "payload that gets stored and returned");
            onTimeclick = true;
        }
        
        if (moregameBtn.GetScreenRect().Contains(position))
        {
            // Opens a market: URI, which an Android device passes to its app store.
            Application.OpenURL("market://search?q=pub:Example Studio");
        }        
    }

    void SetToScaleController(GUITexture guiObject)
    {
        // scaledRect receives the authored inset size and returns the rect to use on the current
        // screen, anchored at the origin.
        guiObject.pixelInset = ScaleController.scaledRect(0f,0f,guiObject.gameObject.guiTexture.pixelInset.width, guiObject.gameObject.guiTexture.pixelInset.height);
    }
}
