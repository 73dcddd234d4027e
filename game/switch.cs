/*
 * Each frame sets this object's CamSmoothFollow enabled state from the camera preference: off for
 * 2, on for 1, 3, 4 and 5. Any other value leaves the state untouched.
 */
using System;
using UnityEngine;
[Serializable]
public class @switch : MonoBehaviour
{
    public int point;
    public int load;
    public virtual void Start() {
        PlayerPrefs.SetInt("load", 0);
    }
    public virtual void Update() {
        point = PlayerPrefs.GetInt("camera");
        load = PlayerPrefs.GetInt("load");
        // A load value of 11 disables following once and resets load to 0, but a camera value from
        // 1 to 5 still decides the final state in the same frame.
        if (load == 11) {
            GetComponent<CamSmoothFollow>().enabled = false;
            PlayerPrefs.SetInt("load", 0);
        }
        if (point == 1)
            GetComponent<CamSmoothFollow>().enabled = true;
        if (point == 2)
            GetComponent<CamSmoothFollow>().enabled = false;
        if (point == 3)
            GetComponent<CamSmoothFollow>().enabled = true;
        if (point == 4)
            GetComponent<CamSmoothFollow>().enabled = true;
        if (point == 5)
            GetComponent<CamSmoothFollow>().enabled = true;
    }
    public virtual void Main() {
    }
}
