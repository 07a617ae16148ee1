/*
 * Slides the object back and forth along x, reversing once its position passes 2 or -2, and plays
 * the rim clip on each collision.
 */
using UnityEngine;

public class hoopanimation : MonoBehaviour
{
	public float speed;
	public bool difdirection;
	public AudioClip rim;
	
	// Update is called once per frame
		void Update ()
	
	{
		if(difdirection)
		{
			transform.Translate(new Vector3(-1.6f,0,0)*speed*Time.deltaTime);
		}
		else
		{
			transform.Translate(new Vector3(1.6f,0,0)*speed*Time.deltaTime);
		}
		if(transform.position.x>2)
		{
			difdirection=true;
		}
		else if(transform.position.x<-2)
		{
			difdirection=false;
		}

	}
	void OnCollisionEnter()
	{
		audio.PlayOneShot(rim);
	}
}
