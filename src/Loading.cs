/*
 * Shows a loading screen for the scene named in the static levelName. Start sizes and tweens the
 * background, and Update polls that scene's stream progress each frame. Once progress reaches 1, a
 * coroutine waits two seconds and then loads that scene.
 */
using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour {

	
	/// <summary>
	/// Set by other screens before they load this scene. As a static it keeps its value across
	/// scene loads, and LevelFailPage fills it with "level" plus the current level number.
	/// </summary>
	public static string levelName = "Loading";
	public static int getLevelName;
	
	GUITexture bgtexture, loadingtext,title,TxtThree, backBtn, homeBtn,continueBtn, moregameBtn, bloodTitlePage, menuBg,menuScreenButtonStrip,downStrip;
	Vector3 _homePos = new Vector3(0,0.9f,6),_backPos = new Vector3(0,0,5),_moreGamesPos = new Vector3(0.865f,0.91f,10), _continuePos = new Vector3(0.82f, 0, 5), _wheelPos = new Vector3(0.4f,1.2f,6);
	Rect wheelPosition;
	Vector2 wheelCenter;
	
	float min;
	float angle = 10;
	
	
	
	Vector2 deltaPivot = Vector2.zero;
	 void Start () {
		
		menuBg = GameObject.Find("menuBg").guiTexture;
		guiControl.buttoncalculations(menuBg.gameObject.guiTexture.pixelInset.width,menuBg.gameObject.guiTexture.pixelInset.height,1280f,480f);
		menuBg.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		iTween.FadeTo(menuBg.gameObject,iTween.Hash("alpha",1, "time",0.8f,"delay",0.1,"easetype","easeOutQuint"));
		iTween.ScaleTo(menuBg.gameObject,iTween.Hash("x",0, "y",0, "time",0.8f,"delay",0.1,"easetype","easeOutQuint"));
	}
	
	
	

	void Update () {
		angle += 100 * Time.deltaTime;
		float progress = Application.GetStreamProgressForLevel(levelName);
		
			// min counts up while it stays at or below progress. Starting at 0 with progress 0 it
			// becomes 1, and it reaches 2 only once progress is 1.
			if(min <= progress)
			{
				min++;
				
				
			}
		
			if(Application.GetStreamProgressForLevel(levelName) == 1){ //if application progress is 100%
				
				
				StartCoroutine(wait());
				
			}
		if(Input.GetMouseButtonDown(0)){
			MovingControls(Input.mousePosition);
		}
	}
	
		
	
	void MovingControls(Vector2 position)
	{
	}
	
	void OnGUI(){
		
		Matrix4x4 svMat = GUI.matrix; // save current matrix
		GUI.matrix = svMat; // restore matrix
		
			
	}
	
	IEnumerator wait()
	{
		//to create delay
		yield return new WaitForSeconds(2);
		
		//finally load level
		Application.LoadLevel(levelName);
	}
}
