/*
 * Sets up each run. It loads an interstitial ad, picks the score target for Controller.level,
 * resets the shared static game, player and star state, and runs the game at double speed. After 6
 * seconds it marks the scene loaded and resets the police and level-creation flags. After 20 more
 * seconds it starts spawning a speed-up every 20 seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GamePlayController : MonoBehaviour {
    public GameObject controller;
    public GameObject player;
    public float time;
    public bool loaded;
    public GameObject speedup;
    public GamePlayController() {
        time = 60;
    }
    public virtual IEnumerator Start() {
        AdmobAd.Instance().LoadInterstitialAd(true);
        // Levels outside 1–12 leave the previous objective in place.
        Updateobjectives ();
        Controller.time = time;
        controller = GameObject.Find ("Controller");
        player = GameObject.Find ("Player");
        Controller.finished = false;
        Controller.isPaused = false;
        Controller.canPlay = false;
        Controller.magnet = false;
        Controller.timesUp = false;
        Controller.score = 0;
        Controller.distance = 0;
        Controller.highspeed = 0;
        Controller.total = 0;
        Controller.times = 1;
        Player_Handle.crashed = false;
        ScoreTable_Stars.stars = 0;
        // Doubling the time scale makes the scaled WaitForSeconds delays below take half as long
        // in real time, so the 6 s wait lasts about 3 s.
        Time.timeScale = 2;
        yield return new WaitForSeconds (6);
        loaded = true;
        Controller.police = false;
        Level_Creator.changeLevel = false;
        Level_Creator.level_count = 1;
        yield return new WaitForSeconds (20);
        StartCoroutine(SpeedUp());
    }
    public virtual void Updateobjectives() {
        if (Controller.level == 1) Controller.objective = 1000;
        if (Controller.level == 2) Controller.objective = 2000;
        if (Controller.level == 3) Controller.objective = 4000;
        if (Controller.level == 4) Controller.objective = 6000;
        if (Controller.level == 5) Controller.objective = 8000;
        if (Controller.level == 6) Controller.objective = 10000;
        if (Controller.level == 7) Controller.objective = 13000;
        if (Controller.level == 8) Controller.objective = 16000;
        if (Controller.level == 9) Controller.objective = 20000;
        if (Controller.level == 10) Controller.objective = 24000;
        if (Controller.level == 11) Controller.objective = 30000;
        if (Controller.level == 12) Controller.objective = 40000;
    }
    public virtual IEnumerator SpeedUp() {
        // This loop never ends by itself. It stops only when the coroutine's host object is
        // destroyed or deactivated.
        for (;;) {
            Instantiate (speedup);
            yield return new WaitForSeconds (20);
        }
    }
}
