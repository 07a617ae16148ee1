/*
 * Shows two unlabeled buttons, one loading scene index 1 and one quitting, then draws three
 * textures, which appear on top of the buttons.
 */
using UnityEngine;

public class gameover : MonoBehaviour {

	public Texture exit;
	public Texture playagain;
	public Texture Logo;
	void OnGUI()
	{
		if(GUI.Button(new Rect(120,380,80,80)," "))
		{Application.LoadLevel(1);}

		if(GUI.Button(new Rect(280,250,80,80)," "))
			 {Application.Quit();}
		
		GUI.DrawTexture(new Rect(50,350,250,150),playagain,ScaleMode.ScaleToFit,true,1.0F);		
		GUI.DrawTexture(new Rect(200,230,250,150),exit,ScaleMode.ScaleToFit,true,1.0F);
		GUI.DrawTexture(new Rect(10,150,250,150),Logo,ScaleMode.ScaleToFit,true,1.0F);

	}
}
