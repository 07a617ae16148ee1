using UnityEngine;

public class bounciness : MonoBehaviour {

	public float bounce = 0.3f;
	
	// Update is called once per frame
	void Update () {
		// Reapplied every frame, so edits to bounce in the inspector take effect while playing.
		collider.material.bounciness = bounce;
	}
}
