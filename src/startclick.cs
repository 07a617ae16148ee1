/*
 * Draws a Start button that loads scene index 1 when clicked.
 */
using UnityEngine;

public class startclick : MonoBehaviour
{
	public void OnGUI()
	{
		if(GUI.Button(new Rect(100,100,150,50),"Start"))
		{Application.LoadLevel(1);}
	}
	
}
