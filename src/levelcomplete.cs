/*
 * Shows a level-complete screen where one blank button quits the application and the other loads
 * the "mainmenu" scene.
 */
using UnityEngine;
using System;

[System.Serializable]
public class levelcomplete : MonoBehaviour {

	public Texture complete;
	public Texture back;
	
	public void  OnGUI (){
		if(GUI.Button(new Rect(140, 220, 80, 80)," "))
		{
			Application.Quit();
		}
		else if(GUI.Button(new Rect(340,240,80,80)," "))
		{
			Application.LoadLevel("mainmenu");
		}
		// These textures are drawn after the buttons, so they cover them: the quit button lies
		// inside the first texture and the menu button inside the second.
		GUI.DrawTexture(new Rect(50,200,250,150), complete, ScaleMode.ScaleToFit, true, 1.0F);
		GUI.DrawTexture(new Rect(270,200,250,150), back, ScaleMode.ScaleToFit, true, 1.0F);
	}

	public void  Main (){}
}
