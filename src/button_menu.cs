using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;


public class button_menu : MonoBehaviour {

	public int level_number = 0 ;
	public int level_select = 0;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Unity runs OnMouseUp as a coroutine when it returns IEnumerator, so the load waits until the
	/// fade has finished.
	/// </summary>
	IEnumerator OnMouseUp()
	{
		
		float fadeTime = GameObject.Find("Canvas").GetComponent<fading>().beginFade (1);
		yield return new WaitForSeconds (fadeTime);
		Application.LoadLevel (level_number);
		
		//if the level_select != 0, then we want to store it as the last played level
		if (level_select != 0) {
			// This runs after LoadLevel because the level load only takes effect at the end of the
			// frame.
			GameObject.Find ("Game").GetComponent<save>().write_level(level_select);
		}

	}

	public void selectLevel (int levels)
	{
		//if the input is -1 then the quit game button was selected
		if (levels == -1) {
			Application.Quit();
			
		}
		else{
			Application.LoadLevel (levels);
		}
	}

}
