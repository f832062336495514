/*
 * Start clears the shared question flag. After that, pressing Escape while no question is showing
 * sends SetInt to the Controller object and then quits the app.
 */
using UnityEngine;

[System.Serializable]
public class MainMenu_Button_Quit : MonoBehaviour {
    public GameObject controller;
    public virtual void Start() {
        controller = GameObject.Find ("Controller");
        Controller.showingQuestion = false;
    }
    public virtual void Update() {
        if (Input.GetKeyDown (KeyCode.Escape) && !Controller.showingQuestion) {
            // SendMessage runs synchronously, so SetInt finishes before Quit is called.
            controller.SendMessage ("SetInt", SendMessageOptions.DontRequireReceiver);
            Application.Quit ();
        }
    }
}
