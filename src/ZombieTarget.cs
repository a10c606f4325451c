/*
 * Once Status.zombieCount reaches ZombiesTarget, this waits two seconds and then loads
 * LevelCompletePage. lvlCompleteBool stops the coroutine from starting more than once.
 */
using UnityEngine;
using System.Collections;

public class ZombieTarget : MonoBehaviour {

	public int ZombiesTarget;

	bool lvlCompleteBool;
	bool gameWinBool;
	// Use this for initialization
	void Start () {

		lvlCompleteBool = false;
	}
	
	// Update is called once per frame
	void Update () {
	
			if(ZombiesTarget <= Status.zombieCount && !lvlCompleteBool)
			{
				lvlCompleteBool = true;
				StartCoroutine(wait());
			}
			
	}

	IEnumerator wait()
	{
		yield return new WaitForSeconds(2);
		if(lvlCompleteBool)
		{
			Application.LoadLevel("LevelCompletePage");
			lvlCompleteBool = false;
		}

		if(gameWinBool)
		{
				gameWinBool = false;
		}
	}
}
