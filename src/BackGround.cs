/*
 * Follows the object named Player in LateUpdate, so it reads the player's position after this
 * frame's movement. On each axis whose flag is set, it holds this object at a fixed offset from
 * the player. Once the player has crashed, it stops following.
 */
using UnityEngine; using System.Collections;

public class BackGround : MonoBehaviour
{
	public GameObject Player;
	public float xDistance = 10.0f;
	public float yDistance = 10.0f;
	public float zDistance = 10.0f;
	public bool x;
	public bool y;
	public bool z;
	
	public void Start () 
	{
		Player = GameObject.Find("Player");
	}
	
	public void LateUpdate () 
	{		
		if(Player_Handle.crashed == false)
		{
			if(x == true)
			{
				Vector3 position = transform.position;
				position.x = Player.transform.position.x + xDistance;
				transform.position = position;
			}
			if(y == true)
			{
				Vector3 position = transform.position;
				position.y = Player.transform.position.y + yDistance;
				transform.position = position;
			}
			if(z == true)
			{
				Vector3 position = transform.position;
				position.z = Player.transform.position.z + zDistance;
				transform.position = position;
			}
		}
		
		else
		{
			
			// After a crash, z grows by 8 units per second regardless of the flags, so at 60 fps
			// it moves about 0.13 per frame.
			Vector3 position = transform.position;
			position.z += 8 * Time.deltaTime;
			transform.position = position;
			
		}
	}
}
