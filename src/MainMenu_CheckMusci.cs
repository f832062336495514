/*
 * An empty MonoBehaviour with no fields or methods; it adds no behaviour.
 */
using UnityEngine;

[System.Serializable]
public class MainMenu_CheckMusci : MonoBehaviour
{
	
}
