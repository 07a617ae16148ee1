/*
 * Static aim and fire flags read by newball; AimClick sets isaim only while cnt is 0.
 */
using UnityEngine;

public class button : MonoBehaviour
{
	public static bool isaim=false;
	public static bool isfire=false;
	public static int cnt = 0;
    public static int shootcount = 0;
   
	public Texture aim;
	public Texture shoot;
    public Texture back;

    void OnGUI()
    {
        GUI.backgroundColor = Color.red;
    }
    
    public void AimClick()
    {
        if (cnt == 0) 
        {
            shootcount = 0;
           
			isaim=true;
            
           
        }
    }
    public void FireClick()
    {
        shootcount= shootcount + 1;
        // After an AimClick resets shootcount, only the first three FireClick calls set isfire.
        if (shootcount <=3)
        {
            isfire = true;
     
        }
    }

	}
