/*
 * On each Button message while no question is shown, it steps Player_Object.height_number through
 * 1 to 8, playing a click and saving under "height". A step past 8 wraps to 1 and saves without a
 * sound.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Selection_Button_Height : MonoBehaviour {
    public virtual void Button() {
        if (!Controller.showingQuestion) Player_Object.height_number++;
        if ((Player_Object.height_number <= 8) && (!Controller.showingQuestion)) {
            audio.Stop();
            audio.Play();
            PlayerPrefs.SetInt("height", Player_Object.height_number);
        }
        if (Player_Object.height_number > 8) {
            Player_Object.height_number = 1;
            PlayerPrefs.SetInt("height", Player_Object.height_number);
        }
    }
}
