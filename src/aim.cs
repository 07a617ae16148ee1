using UnityEngine;

public class aim : MonoBehaviour
{
	public static int cnt = 0;
	public static bool isaim = false; 
	
	// Update is called once per frame
	void Update ()
	{
		// Aiming begins only while cnt is zero, so a second click mid-aim is ignored.
		if(Input.GetMouseButtonDown(0)&&cnt==0)
		{
			isaim=true;
			fire.isfire=false;
		}
	}
}
