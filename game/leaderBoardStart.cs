/*
 * Carries only empty Start, Update and Main methods, so it does nothing.
 */
using System;
using UnityEngine;
[Serializable]
public class leaderBoardStart : MonoBehaviour
{
    public virtual void Start() {
    }
    public virtual void Update() {
    }
    public virtual void Main() {
    }
}
