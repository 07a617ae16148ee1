/*
 * Sets the static isfire on each left click and exposes the inspector object through static quad.
 */
using UnityEngine;

public class fire : MonoBehaviour
{
	public static bool isfire=false;
	public GameObject shoot;
	public static GameObject quad;
	public static float factor = 0.02f;
	void Start ()
	{
	quad = shoot;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Input.GetMouseButtonDown(0))
		{
			isfire=true;
		}
	}

}
