using UnityEngine;

public class throughhoop : MonoBehaviour
{
	public static int shots = 0;
	public static bool isstart = true;

	// Statics outlive a scene, so each round starts counting its shots from 0.
	void Start ()
	{
		shots = 0;
		isstart = true;
	}

	// A ball dropping through the hoop scores one.
	void OnTriggerEnter ()
	{
		Score.score++;
	}
}
