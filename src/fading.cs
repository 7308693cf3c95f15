/*
 * Draws a full-screen texture each GUI pass, moving its alpha by direction and speed within 0 to
 * 1, and fades it out again when a level loads.
 */
using UnityEngine;

public class fading : MonoBehaviour {

	public float speedFade = 0.8f;
	int drawDepth = -1000;
	
	float alpha = 1.0f;
	int fadeDir = -1;
	public Texture2D picBlack;

	void OnGUI()
	{
		alpha += fadeDir*speedFade*Time.deltaTime;
		alpha = Mathf.Clamp01(alpha);
		GUI.color = new Color(GUI.color.r,GUI.color.g,GUI.color.b,alpha);
		GUI.depth = drawDepth;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), picBlack);


	}

	public float beginFade(int direction)
	{
		fadeDir = direction;
		return(speedFade);
	}

	void OnLevelWasLoaded()
	{
		beginFade(-1);
	}

}
