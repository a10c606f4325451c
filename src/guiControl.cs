/*
 * Computes scale factors for GUITexture sizing and keeps them in shared static fields. The four
 * steps in buttoncalculations must run in order, because each reads values the previous step
 * stored, and callers must read ydashval and zval before the next call.
 */
using UnityEngine;

public class guiControl : MonoBehaviour
{
	public static float zval;
	public static float xval;
	public static float xdashval;
	public static float ydashval;

	public static float buttonwidth;
	public static float buttonheight;
	public static float pageres;
	public static float minscreen;

	public static void xfun(float buttonwidth, float buttonheight)
	{
		xval = buttonwidth / buttonheight;
	}
	
	public static void xdashfun(float buttonwidth, float pageres, float minscreen)
	{
		xdashval = buttonwidth * minscreen / pageres;
	}
	
	public static void ydashfun(float minscreen,float xdashval)
	{
		ydashval = minscreen / xdashval;
	}
	
	public static void zfun()
	{
		zval = xval * ydashval;
	}

	/// <summary>
	/// Algebraically, ydashval equals pageres / buttonwidth and zval equals pageres / buttonheight,
	/// so minscreen cancels out. For example, 256x128 with pageres 1280 gives 5 and 10.
	/// </summary>
	public static void buttoncalculations(float buttonwidth, float buttonheight ,float pageres , float minscreen)
	{
		xfun(buttonwidth, buttonheight);
		xdashfun(buttonwidth, pageres, minscreen);
		ydashfun(minscreen, xdashval);
		zfun();

	}


	void Start ()
	{
	
	}
	
	void Update ()
	{
	
	}
}
