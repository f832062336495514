/*
 * Each Button message plays a click and sets Player_Spoiler.spoiler_update. The spoiler index
 * advances only while no question is shown, and 10 or more wraps to 1.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Selection_Button_Spoiler : MonoBehaviour {
    [NonSerialized]
    public static bool destroy = false;
    /// <summary>
    /// Static values outlive scene loads, so Start clears the flag.
    /// </summary>
    public virtual void Start() {
        destroy = false;
    }
    public virtual void Button() {
        audio.Stop();
        audio.Play();
        Player_Spoiler.spoiler_update = 1;
        if (!Controller.showingQuestion) {
            if (Player_Spoiler.spoiler >= 10) {
                Player_Spoiler.spoiler = 0;
            }
            if (Player_Spoiler.spoiler < 10) {
                Player_Spoiler.spoiler++;
            }
        }
    }
}
