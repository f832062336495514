/*
 * On a Button message it raises the static destroy_wheels flag for about 0.01 s. Then, while no
 * question is shown, it sets wheel_update to 4 and cycles Player_Wheel.wheel through 1 to 10.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class Selection_Button_Wheel : MonoBehaviour {
    [NonSerialized]
    public static bool destroy_wheels = false;
    /// <summary>
    /// Resets the static flag, which otherwise keeps its value across scene loads.
    /// </summary>
    public virtual void Start() {
        destroy_wheels = false;
    }
    public virtual IEnumerator Button() {
        audio.Stop();
        audio.Play();
        destroy_wheels = true;
        yield return new WaitForSeconds(0.01f);
        destroy_wheels = false;
        if (!Controller.showingQuestion) {
            Player_Wheel.wheel_update = 4;
            // 10 wraps to 0 and is then raised to 1.
            if (Player_Wheel.wheel == 10) {
                Player_Wheel.wheel = 0;
            }
            if (Player_Wheel.wheel < 10) {
                Player_Wheel.wheel++;
            }
        }
    }
}
