/*
 * Plays the end-of-round award sequence as a coroutine. After a short pause it reveals up to three
 * stars one by one, each with a random score sound and two spawned objects. It then shows a record
 * effect if Controller.total beat the record held at start. The number of stars is read from the
 * static stars field.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class ScoreTable_Stars : MonoBehaviour {
    public GameObject star_01;
    public GameObject star_01_star;
    public GameObject star_02;
    public GameObject star_02_star;
    public GameObject star_03;
    public GameObject star_03_star;
    public GameObject record;
    public GameObject record_star;
    public AudioClip audio_score_01;
    public AudioClip audio_score_02;
    public AudioClip audio_score_03;
    public AudioClip audio_record;
    /// <summary>
    /// Static and not serialized, so one value is shared by every instance and is read when Start
    /// runs.
    /// </summary>
    [NonSerialized]
    public static int stars;
    public virtual IEnumerator Start() {
        // Controller.record is copied before any wait, so the record test uses its value at start
        // even if it changes during the sequence.
        int record_before = Controller.record;
        yield return new WaitForSeconds(0.2f);
        int sound;
        if (stars > 0) {
            yield return new WaitForSeconds(0.4f);
            // Integer Random.Range excludes its maximum, so sound is 1, 2 or 3 and exactly one
            // clip plays.
            sound = UnityEngine.Random.Range(1, 4);
            if (sound == 1) {
                audio.PlayOneShot(audio_score_01);
            }
            if (sound == 2) {
                audio.PlayOneShot(audio_score_02);
            }
            if (sound == 3) {
                audio.PlayOneShot(audio_score_03);
            }
            // Each star spawns its effect prefab and then its star prefab, 0.4 s after the
            // previous step; three stars finish about 1.4 s after Start.
            Instantiate(star_01_star);
            Instantiate(star_01);
        }
        if (stars > 1) {
            yield return new WaitForSeconds(0.4f);
            sound = UnityEngine.Random.Range(1, 4);
            if (sound == 1) {
                audio.PlayOneShot(audio_score_01);
            }
            if (sound == 2) {
                audio.PlayOneShot(audio_score_02);
            }
            if (sound == 3) {
                audio.PlayOneShot(audio_score_03);
            }
            Instantiate(star_02_star);
            Instantiate(star_02);
        }
        if (stars > 2) {
            yield return new WaitForSeconds(0.4f);
            sound = UnityEngine.Random.Range(1, 4);
            if (sound == 1) {
                audio.PlayOneShot(audio_score_01);
            }
            if (sound == 2) {
                audio.PlayOneShot(audio_score_02);
            }
            if (sound == 3) {
                audio.PlayOneShot(audio_score_03);
            }
            Instantiate(star_03_star);
            Instantiate(star_03);
        }
        // With no stars only this check runs, 0.6 s after Start when it passes.
        if (Controller.total > record_before) {
            yield return new WaitForSeconds(0.4f);
            audio.PlayOneShot(audio_record);
            Instantiate(record_star);
            Instantiate(record);
        }
    }
}
