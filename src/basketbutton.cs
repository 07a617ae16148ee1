/*
 * Left button held sets isaim, right button alone sets isfire; a coroutine started every frame
 * clears both flags 0.01 seconds later.
 */
using UnityEngine;
using System.Collections;

public class basketbutton : MonoBehaviour
{
	public static bool isaim=false;
	public static bool isfire=false;

	// Update is called once per frame
	void Update ()
	{

		if(Input.GetMouseButton(0))
		{
			isaim = true;
		}
		else if(Input.GetMouseButton(1))
		{
			isaim=false;
			isfire=true;
		}
		StartCoroutine(clearflags());
	}
	IEnumerator clearflags()
	{
		yield return new WaitForSeconds(.01f);
		isaim=false;
		isfire=false;

	}
}
