/*
 * Returns to the MainMenu scene on a mouse release over this object's GUITexture or through
 * OnMouseDown, playing the click first.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Selection_Button_Home : MonoBehaviour {
    public virtual void Update() {
        if (Input.GetMouseButtonUp(0) && guiTexture.HitTest(Input.mousePosition)) {
            audio.Play();
            Application.LoadLevel("MainMenu");
        }
    }
    public virtual void OnMouseDown() {
        audio.Play();
        Application.LoadLevel("MainMenu");
    }
}
