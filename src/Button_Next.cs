/*
 * Button, when messaged, plays this object's audio and loads scene 3 unless
 * Controller.showingQuestion is set.
 */
using UnityEngine;

[System.Serializable]
public class Button_Next : MonoBehaviour {
    public virtual void Button() {
        if (!Controller.showingQuestion) {
            audio.Play ();
            Application.LoadLevel (3);
        }
    }
}
