/*
 * Button runs as a coroutine: it plays the click sound, waits 0.1 s, loads the Selection scene and
 * destroys this object.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Button_Play : MonoBehaviour {
    public GameObject loading;
    public GameObject controller;
    public virtual void Start() {
        controller = GameObject.Find ("Controller");
    }
    public virtual IEnumerator Button() {
        audio.Play ();
        // The short pause lets the sound start before the scene load begins.
        yield return new WaitForSeconds (0.1f);
        Application.LoadLevel ("Selection");
        Destroy (gameObject);
    }
}
