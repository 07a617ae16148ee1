/*
 * Draws a square BACK button at (400,140) that returns to mainmenu.
 */
using UnityEngine;

public class backclick : MonoBehaviour {

	void OnGUI () {
		if(GUI.Button(new Rect(400,140,90,90),"BACK"))
		{Application.LoadLevel("mainmenu");}
	}
}
