/*
 * Shows the selected player model as a rotating preview. Start loads the saved 1-based choice into
 * Controller.Player and spawns that prefab as a child. Update then spins the holder slowly and
 * lets a one-finger drag turn it while a sound loops.
 */
using UnityEngine;

[System.Serializable]
public class Player_Selection_Holder : MonoBehaviour {
    public GameObject[] player;
    public float counter;
    private float h;
    private float v;
    private float horizontalSpeed;
    private float verticalSpeed;
    public Player_Selection_Holder() {
        horizontalSpeed = 2f;
        verticalSpeed = 2f;
    }
    public virtual void Start() {
        Controller.Player = PlayerPrefs.GetInt("Player");
        Instantiate_Player();
    }
    /// <summary>
    /// Destroying the previous object found by name keeps a single preview; player is indexed by
    /// Controller.Player minus 1, so choice 1 maps to player[0].
    /// </summary>
    public virtual void Instantiate_Player() {
        Destroy(GameObject.Find("Player_Object"));
        GameObject player_object = (GameObject)Instantiate(player[Controller.Player - 1]);
        player_object.transform.position = transform.position;
        player_object.transform.parent = transform;
        player_object.transform.name = "Player_Object";
    }
    public virtual void Update() {
        transform.Rotate(0, 10 * Time.deltaTime, 0, Space.World);
        if (Input.touchCount == 1) {
            Touch touch = Input.GetTouch(0);
            if (touch.phase == TouchPhase.Moved) {
                // Counter grows 10 per second of dragging, so turning starts once it passes 1,
                // after about a tenth of a second of continuous movement.
                counter += 10 * Time.deltaTime;
                if (counter > 1) {
                    h = horizontalSpeed * touch.deltaPosition.x;
                    // The turn is twice the finger's horizontal travel, negated: a 5-pixel drag to
                    // the right turns the holder -10 degrees.
                    transform.Rotate(0, -h, 0, Space.World);
                    if (!transform.audio.isPlaying) {
                        transform.audio.Play();
                    }
                }
            } else {
                // Any touch phase other than Moved resets the delay and silences the drag sound.
                counter = 0;
                if (transform.audio.isPlaying) {
                    transform.audio.Stop();
                }
            }
        }
    }
}
