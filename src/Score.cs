using UnityEngine;

public class Score : MonoBehaviour
{
	/// <summary>
	/// Static, so any script can add to it and the value carries across scene loads until the
	/// process ends.
	/// </summary>
	static public int score;
	public GameObject cam;
	public GameObject scorelabel;

	// Update is called once per frame
	void Update ()
	{
		scorelabel.guiText.text="SCORE:" + score;
	}
}
