/*
 * Runs the start menu: play closes the doors and loads Garage_Scene 1.5 seconds later, and exit
 * quits the application.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class start_gui : MonoBehaviour
{
    public GameObject sound;
    public animationControler load_doors;
    public virtual void Start() {
        sound = GameObject.Find("GameMusic");
        // Keeps the GameMusic object alive across scene loads, so the music carries on into later
        // scenes.
        UnityEngine.Object.DontDestroyOnLoad(sound);
        load_doors = GameObject.Find("MyCanvas").GetComponent<animationControler>();
    }
    public virtual void Update() {
    }
    public virtual void play() {
        load_doors.close_doors();
        StartCoroutine(this.MyWaitFunction(1.5f));
    }
    public virtual IEnumerator MyWaitFunction(float delay) {
        float timer;
        timer = Time.time + delay;
        // Compares against scaled time, so a timeScale of zero would stall the load.
        while (Time.time < timer)
            yield return null;
        Application.LoadLevel("Garage_Scene");
    }
    public virtual void exit() {
        Application.Quit();
    }
    public virtual void Main() {
    }
}
