// Stand-in for the vehicle-physics package that Our_AI extends: CarControl only holds the inputs that a
// script sets, and CarExternalInput hands a script its car. No physics: nothing moves a car but the scripts.
using System.Collections;
using UnityEngine;

public class CarControl : MonoBehaviour
{
	public float steerInput, motorInput, brakeInput, handbrakeInput;
	public int gearInput;
}

public class CarExternalInput : MonoBehaviour
{
	protected CarControl m_CarControl;

	void Awake() => m_CarControl = GetComponent<CarControl>();

	public virtual void Start() { }
	public virtual void Update() { }
	public virtual void flip_reset() { }
	public virtual void TimerStart() { }
	public virtual void OnCollisionEnter(Collision collisionInfo) { }
	public virtual void OnCollisionStay(Collision collisionInfo) { }
	public virtual IEnumerator OnCollisionExit(Collision collisionInfo) { yield break; }
}
