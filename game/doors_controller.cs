/*
 * Drives scene changes behind a door animation. On start the doors open, and after 1.3 seconds the
 * open and gui preferences are set to yes. Each navigation method clears those flags, closes the
 * doors and starts a coroutine that waits out the closing before it loads the next scene. The
 * choose path shows an ad instead, and any ad result, or no ad within five seconds, loads TheCity.
 * Each wait polls Time.time and yields one frame at a time.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Advertisements;
[Serializable]
public class doors_controller : MonoBehaviour
{
    public animationControler load_doors;
    public GameObject countdown;
    public string zoneID;
    public ShowOptions options;
    public doors_controller() {
        zoneID = "defaultZone";
    }
    public virtual void Start() {
        options = new ShowOptions();
        // The callback ignores the result, so finished, skipped and failed ads all lead to
        // TheCity.
        options.resultCallback = HandleShowResult;
        load_doors = GameObject.Find("MyCanvas").GetComponent<animationControler>();
        load_doors.open_doors();
        StartCoroutine(this.MyWaitFunction_wait(1.3f));
    }
    public virtual void HandleShowResult(ShowResult result) {
        Application.LoadLevel("TheCity");
    }
    public virtual void Update() {
    }
    public virtual void garage_next() {
        PlayerPrefs.SetString("open", "no");
        PlayerPrefs.SetString("gui", "no");
        load_doors.close_doors();
        StartCoroutine(this.MyWaitFunction_garage(1.5f));
    }
    public virtual void choose_next() {
        PlayerPrefs.SetString("open", "no");
        PlayerPrefs.SetString("gui", "no");
        load_doors.close_doors();
        StartCoroutine(this.MyWaitFunction_cho(1.5f));
    }
    public virtual void back_to_garage() {
        PlayerPrefs.SetString("open", "no");
        PlayerPrefs.SetString("gui", "no");
        load_doors.close_doors();
        StartCoroutine(this.MyWaitFunction_city(1.5f));
    }
    public virtual IEnumerator MyWaitFunction_garage(float delay) {
        float timer;
        // With delay 1.5 and Time.time at 10, the loop yields frames until Time.time reaches 11.5
        // and then loads the scene.
        timer = Time.time + delay;
        while (Time.time < timer)
            yield return null;
        Application.LoadLevel("ChooseTracks");
    }
    public virtual IEnumerator MyWaitFunction_cho(float delay) {
        float timer;
        timer = Time.time + delay;
        while (Time.time < timer)
            yield return null;
        // The ad coroutine runs on its own, so the preference writes below do not wait for the ad
        // to finish.
        StartCoroutine(ShowAdWhenReady());
        Debug.LogError("SHowADDDDDwhenreadyyyy");
        PlayerPrefs.SetString("open", "no");
        PlayerPrefs.SetString("gui", "no");
    }
    public virtual IEnumerator MyWaitFunction_wait(float delay) {
        float timer;
        timer = Time.time + delay;
        while (Time.time < timer)
            yield return null;
        PlayerPrefs.SetString("open", "yes");
        PlayerPrefs.SetString("gui", "yes");
    }
    public virtual IEnumerator ShowAdWhenReady() {
        // Waits at most 5 seconds for an ad; with none ready (offline, say) the city loads as on a
        // failed ad, so the game doesn't stay behind closed doors.
        float timer;
        timer = Time.time + 5f;
        while (!Advertisement.isReady(this.zoneID) && Time.time < timer) yield return null;
        if (Advertisement.isReady(this.zoneID)) Advertisement.Show(this.zoneID, this.options);
        else HandleShowResult(ShowResult.Failed);
        Debug.LogError("SHowADDDDD");
    }
    public virtual IEnumerator MyWaitFunction_city(float delay) {
        float timer;
        timer = Time.time + delay;
        // Time.timeScale is forced to 1 on each frame of the wait, because Time.time is scaled
        // time and with timeScale at zero the wait would never end.
        while (Time.time < timer) {
            Time.timeScale = 1;
            yield return null;
        }
        PlayerPrefs.SetString("gui", "no");
        string selected_car;
        selected_car = PlayerPrefs.GetString("selected_car");
        // Removes the camera, the selected car's clone and the skid marks before the garage loads.
        UnityEngine.Object.Destroy(GameObject.Find("Main Camera"));
        UnityEngine.Object.Destroy(GameObject.Find(selected_car + "(Clone)"));
        UnityEngine.Object.Destroy(GameObject.Find("Skidmarks(Clone)"));
        Time.timeScale = 1;
        Application.LoadLevel("Garage_Scene");
    }
    public virtual void Main() {
    }
}
