/*
 * Loads the Location scene on a Button message unless Controller.showingQuestion is set.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Selection_Button_Play : MonoBehaviour {
    public GameObject loading;
    public virtual void Button() {
        if (!Controller.showingQuestion) {
            Application.LoadLevel("Location");
        }
    }
}
