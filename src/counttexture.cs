using UnityEngine;
using System.Collections;

public class counttexture : MonoBehaviour {

		public Texture2D ball1;
		public Texture2D ball2;
		public Texture2D ball3;
		public Texture2D ball4;
		public Texture2D ballempty;
	
		// Update is called once per frame
		void Update () 
		{
		// Starts one coroutine per frame, so the texture shown follows shots as it stood one second
		// earlier.
		StartCoroutine(count());
		}
		IEnumerator count()
		{

		yield return new WaitForSeconds(1);
		print ("shots="+throughhoop.shots);
			// shots counts the balls fired, from 0 to 3, and the icon shows the balls left.
			if(throughhoop.shots == 1)
			{
				guiTexture.texture = ball3;
			}
		else if(throughhoop.shots == 2)
		{
			guiTexture.texture = ball2;
		}
		else if(throughhoop.shots == 3)
			{
				guiTexture.texture = ball1;
			}
		else if(throughhoop.shots == 0 && throughhoop.isstart)
		{
			guiTexture.texture=ball4;
		}
		else if(throughhoop.shots == 0)
		{
	    		guiTexture.texture=ball4;
		}
		
		}
}
