/*
 * Shows the selected spoiler model and keeps the choice in PlayerPrefs. A stored 0 means nothing
 * was saved and becomes model 1. Other scripts can raise the static spoiler_update counter to ask
 * for a rebuild.
 */
using UnityEngine;

public class Player_Spoiler : MonoBehaviour {
	public GameObject[] spoiler_obj;
	public static int spoiler = 1;
	public static int spoiler_update;
	public float spoiler_size = 1;
	public float spoiler_size_min = 1;
	public float spoiler_size_max = 1;	
	public virtual void Start () {
	  spoiler = PlayerPrefs.GetInt("spoiler");
	  if (spoiler == 0) spoiler = 1;
	  SpoilerUpdate();
	}
	public virtual void SpoilerUpdate () {
      // The previous spoiler is found by name and replaced. The new one takes this transform's
      // position and rotation and the same name.
      Destroy(GameObject.Find("spoiler"));
      GameObject spoilerobject = (GameObject)Instantiate(spoiler_obj[spoiler-1]);
      spoilerobject.transform.position = transform.position;
      spoilerobject.transform.rotation = transform.rotation;
      spoilerobject.transform.parent = transform;
      spoilerobject.transform.name = "spoiler";
      PlayerPrefs.SetInt("spoiler",spoiler);
	}
	public virtual void Update () {
	  // Each pending request rebuilds the spoiler once per frame. For example, a count of 2
	  // rebuilds on two frames in a row.
	  if(spoiler_update > 0) {spoiler_update--; SpoilerUpdate();}
	  // spoiler_size scales all three axes equally.
	  Vector3 scale = transform.localScale;
	  scale.x = spoiler_size;
	  transform.localScale = scale;
	  scale = transform.localScale;
	  scale.y = spoiler_size;
	  transform.localScale = scale;
	  scale = transform.localScale;
	  scale.z = spoiler_size;
	  transform.localScale = scale;
	}
}
