/*
 * Enlarges Player_Wheel.wheel_size on each Button message while no question is shown. It nudges
 * Player_Selection.height along with it and saves both to PlayerPrefs.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Selection_Button_Wheel_Size : MonoBehaviour {
    public virtual void Start() {
    }
    public virtual void Button() {
        audio.Stop();
        audio.Play();
        if (!Controller.showingQuestion) {
            // Below 1.31 the step is 0.04 (height +0.01); from there it is 0.005 (height
            // +0.00002), so 1.30 becomes 1.34 and then 1.345.
            if (Player_Wheel.wheel_size < 1.31f) {
                Player_Wheel.wheel_size += 0.04f;
                Player_Selection.height += 0.01f;
            } else {
                Player_Wheel.wheel_size += 0.005f;
                Player_Selection.height += 0.00002f;
            }
            PlayerPrefs.SetFloat("wheel_size", Player_Wheel.wheel_size);
            PlayerPrefs.SetFloat("height", Player_Selection.height);
        }
    }
}
