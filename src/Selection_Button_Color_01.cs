/*
 * On a Button message, unless Controller.showingQuestion is set, it advances Player_Color.color,
 * plays a click and saves the value under "color".
 */
using System;
using UnityEngine;

[System.Serializable]
public class Selection_Button_Color_01 : MonoBehaviour {
    public virtual void Button() {
        if (!Controller.showingQuestion) {
            audio.Stop();
            audio.Play();
            // Color 8 becomes 0 and then 1, so presses cycle through 1 to 8.
            if (Player_Color.color == 8) {
                Player_Color.color = 0;
            }
            if (Player_Color.color < 8) {
                Player_Color.color++;
            }
            PlayerPrefs.SetInt("color", Player_Color.color);
        }
    }
}
