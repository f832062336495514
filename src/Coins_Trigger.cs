using UnityEngine;

[System.Serializable]
public class Coins_Trigger : MonoBehaviour {

	public GameObject child;
	public Transform player;
	public GameObject effect_star;
	
	public AudioClip coins_01, coins_02;
	public GameObject score_sound;

	public void Start () 
	{
		player = GameObject.Find("Player").transform;
		score_sound = GameObject.Find("Score").gameObject;
	}

	public void OnTriggerEnter (Collider other) 
	{
		var _true = true;
		if((Controller.canPlay == _true)&&(other.transform.tag == "Player"))
		{
			other.SendMessage("Score_S",SendMessageOptions.DontRequireReceiver);
			score_sound.SendMessage("Score_Sound",SendMessageOptions.DontRequireReceiver);
			Destroy(gameObject);
				
		}
	}
	
	public void Update () 
	{
		var _true = true;
		
		if(Controller.magnet == _true)
		{
			if(transform.position.z <= player.transform.position.z + 8)
			{
				if(transform.position.z >= player.transform.position.z - 8)
				{
					transform.position = Vector3.MoveTowards(transform.position,player.position,Time.deltaTime * 20);
				}
			}		
		}
	}
}
