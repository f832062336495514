/*
 * Gives this renderer's material a random texture from indices 0 to 5 at start, so textures needs
 * at least six entries.
 */
using UnityEngine;

[System.Serializable]
public class RoadBlocks : MonoBehaviour {

	public int texture_number = 1;
	public Texture[] textures;

	public void Start () 
	{
		int rnd = Random.Range(0,6);
		renderer.material.mainTexture = textures[rnd];
	}
}
