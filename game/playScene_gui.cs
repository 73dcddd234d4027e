/*
 * Cycles the camera through five views, one step per cameraSwitcher call. Each step sets the
 * CamSmoothFollow distance, height and smoothing and switches the follow component on this object
 * on or off. exitleader hides the leaderboard canvas.
 */
using System;
using UnityEngine;
[Serializable]
public class playScene_gui : MonoBehaviour
{
    public int switcher;
    public CamSmoothFollow CamSmooth;
    public GameObject leaderobcanvas;
    public virtual void Start() {
        // Starting at 2 means the first call disables following and moves to view 3.
        switcher = 2;
    }
    public virtual void Update() {
    }
    public virtual void cameraSwitcher() {
        // The order is 1, 2, 3, 4, 5 and back to 1; a switcher outside 1 to 5 changes nothing.
        if (switcher == 1) {
            CamSmooth.distance = 3;
            CamSmooth.height = 1;
            CamSmooth.smoothTime = 0.25f;
            GetComponent<CamSmoothFollow>().enabled = true;
            switcher = 2;
        } else if (switcher == 2) {
            // View 2 leaves the camera where it was, unfollowed, and keeps the previous distance
            // and height.
            GetComponent<CamSmoothFollow>().enabled = false;
            switcher = 3;
            CamSmooth.smoothTime = 0.25f;
        } else if (switcher == 3) {
            CamSmooth.distance = 4;
            CamSmooth.height = 1.5f;
            CamSmooth.smoothTime = 0.25f;
            GetComponent<CamSmoothFollow>().enabled = true;
            switcher = 4;
        } else if (switcher == 4) {
            CamSmooth.distance = 18;
            CamSmooth.height = 25;
            CamSmooth.smoothTime = 1;
            GetComponent<CamSmoothFollow>().enabled = true;
            switcher = 5;
        } else if (switcher == 5) {
            CamSmooth.distance = 18;
            CamSmooth.height = 10;
            CamSmooth.smoothTime = 1;
            GetComponent<CamSmoothFollow>().enabled = true;
            switcher = 1;
        }
    }
    public virtual void exitleader() {
        leaderobcanvas.SetActive(false);
    }
    public virtual void Main() {
    }
}
