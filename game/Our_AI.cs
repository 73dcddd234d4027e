/*
 * Drives a car toward cone_target each frame by writing brake, gear, steering and throttle values
 * into m_CarControl, and reverses when stuck is set. Update first rights a flipped car, then
 * either chases the cone or backs up. The collision callbacks are the only code that sets stuck to
 * true: touching the objects named Plane001, Dock or Palm stamps startTime, and staying in contact
 * sets and later clears stuck based on elapsed whole seconds.
 */
using System.Collections; 
using UnityEngine;

[System.Serializable]
public class Our_AI : CarExternalInput{
	public Quaternion initialrot;
	/// <summary>
	/// When true, Update ignores the cone and drives backward with straightened steering.
	/// </summary>
	public bool stuck;
	public int angle = 10;
	public GameObject cone_target;
	/// <summary>
	/// Whole seconds, truncated from Time.time, compared against timer1 in OnCollisionStay.
	/// </summary>
	public int startTime;
	public int timer1;
public override void Start() {
	initialrot = transform.rotation;
	stuck = false;
}
public override void Update() {
	//start
	flip_reset();
	//find the target and turn!
	if (!stuck) {
		//set brakeInput
		m_CarControl.brakeInput = 0;
		//set gear
		m_CarControl.gearInput = 1;
		//set hand brake
		m_CarControl.handbrakeInput = 0;
		//the angle you to check if the player is targeting the model
		int target_Angle = 20;
		//find out the quaternion direction if you use LookRotation
		Vector3 targetDir = cone_target.transform.position - this.transform.position;
		// Flattening y keeps the look rotation level, so the car yaws toward the cone without
		// pitching.
		targetDir.y = 0;
		Quaternion targetRotation_direction = Quaternion.LookRotation(targetDir);
		//find the angle between where you are facing and where the cone is located
		float rotationAngle = Vector3.Angle(this.transform.forward, 
			cone_target.transform.position - this.transform.position );
		// Within 20 degrees the body is slerped onto the target and throttle rises. Otherwise
		// steering ramps toward full lock at 4 per second, so it goes from 0 to 1 in 0.25 s.
		if (rotationAngle < target_Angle) {
			this.transform.rotation = Quaternion.Slerp(
				this.transform.rotation, 
				targetRotation_direction, Time.deltaTime * 10);
			m_CarControl.motorInput = Mathf.MoveTowards(m_CarControl.motorInput, 1f, 1f * Time.deltaTime);
			m_CarControl.steerInput = Mathf.MoveTowards(m_CarControl.steerInput, 0f, 4 * Time.deltaTime);
			
		} else {
			m_CarControl.steerInput = Mathf.MoveTowards(m_CarControl.steerInput, 1f, 4 * Time.deltaTime);
			m_CarControl.motorInput = Mathf.MoveTowards(m_CarControl.motorInput, 0.6f, 3f * Time.deltaTime);
		}
	} else {
		m_CarControl.steerInput = Mathf.MoveTowards(m_CarControl.steerInput, 0f, 4 * Time.deltaTime);
		m_CarControl.motorInput = Mathf.MoveTowards(m_CarControl.motorInput, 1f, 3f * Time.deltaTime);
		// Reverse gear with throttle toward 1 backs the car away from the obstacle.
		m_CarControl.gearInput = -1;
	}
	
	
}
public override void flip_reset() {
	// localEulerAngles.z lies in [0, 360), so this fires for any roll from 178 upward. It clears x
	// and z and keeps the heading.
	if ( transform.localEulerAngles.z >= 178) {
		if (transform.localEulerAngles.z < 360) {
		
	    rigidbody.velocity = Vector3.zero;
	    rigidbody.angularVelocity = Vector3.zero;
	    Vector3 angles = transform.localEulerAngles;
	    angles.x = 0;
	    transform.localEulerAngles = angles;
	    angles = transform.localEulerAngles;
	    angles.z = 0;
	    transform.localEulerAngles = angles;
	    transform.position = transform.position + new Vector3(0, 1.6f, 0);
		}
	}
}
public override void TimerStart() {
	startTime = (int)Time.time;
	timer1 = (int)Time.time;
	if (timer1 >1) {
	}
}
public override void OnCollisionEnter(Collision collisionInfo) {
	if (collisionInfo.gameObject.name == "Plane001") {
		startTime = (int)Time.time;
	}
	if (collisionInfo.gameObject.name == "Dock" ) {
		startTime = (int)Time.time;
	}
	if (collisionInfo.gameObject.name == "Palm" ) {
		startTime = (int)Time.time;
	}
}
public override void OnCollisionStay(Collision collisionInfo) {
	if (collisionInfo.gameObject.name == "Plane001") {
		timer1 = (int)Time.time;
		// Integer seconds: with startTime 10, stuck is set at 13 (13−10=3>2) and cleared from 16
		// on, because the later check overrides it.
		if (timer1 - startTime >2 ) {
			stuck = true;	
		}
		if (timer1 - startTime >5) {
			stuck = false;
		}
	}
	if (collisionInfo.gameObject.name == "Dock") {
		timer1 = (int)Time.time;
		if (timer1 - startTime >2 ) {
			stuck = true;	
		}
		if (timer1 - startTime >5) {
			stuck = false;
		}
	}
	if (collisionInfo.gameObject.name == "Palm") {
		timer1 = (int)Time.time;
		if (timer1 - startTime >2 ) {
			stuck = true;	
		}
		if (timer1 - startTime >5) {
			stuck = false;
		}
	}
}
public override IEnumerator OnCollisionExit(Collision collisionInfo) {
	if (collisionInfo.gameObject.name == "Plane001" || collisionInfo.gameObject.name == "Dock" || collisionInfo.gameObject.name == "Palm") {
		// Leaving a listed object clears stuck only after a 2-second wait. Any other object clears
		// it at once.
		yield return new WaitForSeconds(2f);
		stuck = false;
	} else {
		stuck = false;
	}
}
}
