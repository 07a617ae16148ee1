/*
 * Draws a BACK button that loads the mainmenu scene when clicked.
 */
using UnityEngine;

public class back : MonoBehaviour {


	void OnGUI()
	{
		if(GUI.Button(new Rect(720,500,150,50),"BACK"))
		{
		Application.LoadLevel("mainmenu");
	}
	}
}
