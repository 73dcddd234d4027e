/*
 * Removes its game object once frame time summed since creation reaches DestroyAfter seconds.
 */
using System;
using UnityEngine;
[Serializable]
public class Destroy : MonoBehaviour
{
    public float DestroyAfter;
    private float timer;
    private int driftcoins_cur;
    public virtual void Start() {
    }
    public virtual void Update() {
        timer += Time.deltaTime;
        // A DestroyAfter of zero or less destroys the object on the first frame.
        if (!(DestroyAfter > timer))
            UnityEngine.Object.Destroy(this.gameObject);
    }
    public virtual void Main() {
    }
}
