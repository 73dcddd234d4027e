/*
 * Opens the doors on the MyCanvas animation controller when the scene starts, revealing the scene.
 */
using System;
using UnityEngine;
[Serializable]
public class startingScene : MonoBehaviour
{
    public animationControler cont;
    public virtual void Start() {
        cont = GameObject.Find("MyCanvas").GetComponent<animationControler>();
        cont.open_doors();
    }
    public virtual void Update() {
    }
    public virtual void Main() {
    }
}
