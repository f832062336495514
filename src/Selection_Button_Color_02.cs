/*
 * Uses the same color cycle, with 8 wrapping to 1, but plays no sound and writes nothing to
 * PlayerPrefs.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Selection_Button_Color_02 : MonoBehaviour {
    public virtual void Start() {
    }
    public virtual void Button() {
        if (!Controller.showingQuestion) {
            if (Player_Color.color == 8) {
                Player_Color.color = 0;
            }
            if (Player_Color.color < 8) {
                Player_Color.color++;
            }
        }
    }
}
