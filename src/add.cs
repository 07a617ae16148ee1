using UnityEngine;

/// <summary>
/// Attaches no behaviour; Start and Update are both empty.
/// </summary>
public class add : MonoBehaviour {

	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
