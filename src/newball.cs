/*
 * Clones three balls from a prefab into holder slots and launches them: player1 follows the aim
 * and fire flags in button, while players 2 and 3 aim on pressing B or C and shoot on release. A
 * shot detaches the ball, turns on gravity and gives it the static velocity rotated into this
 * object's space, then schedules a new ball after one second and destroys the old one after
 * destroytime. The cancontrol flags block a second shot until the new ball arrives, and player1's
 * path updates button.cnt and throughhoop.shots.
 */
using UnityEngine;
using System.Collections;

public class newball : MonoBehaviour
{
	public System.Object Token;
	/// <summary>
	/// Prefab that every ball is cloned from, set in the inspector.
	/// </summary>
	public Rigidbody tempbasketball;
	
	public Transform playerpos;
	/// <summary>
	/// Needs at least three entries: slots 0 to 2 hold the starting balls, and slots 1 and 2 also
	/// the respawns for players 2 and 3.
	/// </summary>
	public Transform[] pos;
	public Rigidbody ball1;
	public Rigidbody ball2;
	public Rigidbody ball3;
	public GameObject player1;
	public GameObject player2;	
	public GameObject player3;	
	
	public Transform b1parent;
	public Transform b2parent;
	public Transform b3parent;
	/// <summary>
	/// Reset in Start; with an unrotated object the launch velocity is exactly (-1.5, 3.8, -1.4).
	/// </summary>
	public static float xvel=-1.5f;
	public static float yvel=3.8f;
	public static float zvel=-1.4f;
	
	public bool cancontrol1 = true;
    public bool cancontrol2 = true;
    public bool cancontrol3 = true;

	public GameObject pointer1;
	public GameObject pointer2;
	public GameObject pointer3;
	void Start ()
	{
	
		
		ball1=Instantiate(tempbasketball,pos[0].position,pos[0].rotation)as Rigidbody;
		ball1.transform.parent = b1parent;
		ball2=Instantiate(tempbasketball,pos[1].position,pos[1].rotation)as Rigidbody;
		ball2.transform.parent = b2parent;
		ball3=Instantiate(tempbasketball,pos[2].position,pos[2].rotation)as Rigidbody;
		ball3.transform.parent = b3parent;
		
		xvel=-1.5f;
		yvel=3.8f;
		zvel=-1.4f;
		
		}   
	/// <summary>
	/// 0 while idle, 1 after aiming, so the aim branch runs once per aim.
	/// </summary>
	public int count=0;
	
	// Update is called once per frame
	
	void Update ()
	{

		if (button.isaim && cancontrol1 && count==0)
		{
		
			// cnt 1 makes button.AimClick ignore further clicks until the shot resets it.
			button.cnt=1;
			player1.animation.PlayQueued("aim");
			
			throughhoop.isstart=false;
			
			count=1;
			// Clearing both flags means a fire click must come after this frame.
			button.isaim=false;
			button.isfire=false;
			pointer1.active=false;
			pointer2.active=false;
			pointer3.active=false;
		
		}
		else if(button.isfire && cancontrol1)
		{
			
			// This branch needs only isfire and a held ball, so it shoots even without a preceding
			// aim.
			count=0;
			button.cnt = 0;
			// Each shot adds one to shots, and counttexture uses it to show the remaining balls.
			throughhoop.shots++;
			button.isfire = false;
			player1.animation.PlayQueued("fire");
			ball1.transform.parent = null;	
			ball1.useGravity = true;
			ball1.velocity = transform.TransformDirection(xvel,yvel,zvel);
			StartCoroutine(MakeBall1(pos[0]));
			StartCoroutine(destroyball(ball1));
			cancontrol1 = false;
			player1.animation.PlayQueued("idle");
		}
		if (Input.GetKeyDown (KeyCode.B) && cancontrol2 )
		{	
			player2.animation.PlayQueued("aim");	
		}
		else if(Input.GetKeyUp(KeyCode.B) && cancontrol2)
		{
			player2.animation.PlayQueued("fire");
			ball2.transform.parent=null;
			ball2.useGravity = true;
			ball2.velocity= transform.TransformDirection(xvel,yvel,zvel);
			
			StartCoroutine(Makeball2(pos[1]));
			StartCoroutine(destroyball(ball2));
			cancontrol2 = false;
			player2.animation.PlayQueued("idle");
		}
		if (Input.GetKeyDown (KeyCode.C) && cancontrol3)
		{	
			player3.animation.PlayQueued("aim");
		}
		else if(Input.GetKeyUp(KeyCode.C) && cancontrol3)
		{
			player3.animation.PlayQueued("fire");
			
			ball3.transform.parent=null;
			ball3.useGravity = true;
			ball3.velocity= transform.TransformDirection(xvel,yvel,zvel);
			
			StartCoroutine(Makeball3(pos[2]));
			StartCoroutine(destroyball(ball3));
			cancontrol3 = false;
			player3.animation.PlayQueued("idle");
		}
	}
	
	IEnumerator MakeBall1(object pos)
	{
		yield return new WaitForSeconds(1);
		{
			ball1=Instantiate(tempbasketball,playerpos.position,playerpos.rotation)as Rigidbody;
			ball1.transform.parent = b1parent;
			
			
			cancontrol1 = true;
		}
	}
	
	IEnumerator Makeball2(Transform pos)
	{
		yield return new WaitForSeconds(1);
		{
			ball2=Instantiate(tempbasketball,pos.position,pos.rotation)as Rigidbody;
			ball2.transform.parent=b2parent;
			cancontrol2 = true;
		}
	}
	
	IEnumerator Makeball3(Transform pos)
	{
		yield return new WaitForSeconds(1);
		{
			ball3=Instantiate(tempbasketball,pos.position,pos.rotation)as Rigidbody;
			ball3.transform.parent = b3parent;
			
			cancontrol3 = true;
		}
	}
	
	
	/// <summary>
	/// Destroys the ball passed in at shot time, so the respawned ball now held in ball1, ball2 or
	/// ball3 is untouched.
	/// </summary>
	IEnumerator destroyball(Rigidbody ball)
	{
		
		yield return new WaitForSeconds(destroytime);
		{
			
			
			Destroy(ball.gameObject);
		}
	}
	
	public float destroytime;
}
