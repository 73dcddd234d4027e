using UnityEngine;

/// <summary>
/// Garage camera: while enabled it orbits the clone of the selected car about the up axis and looks at
/// it. With no such clone in the scene it stays still.
/// </summary>
public class CameraRotate : MonoBehaviour
{
	/// <summary>
	/// Degrees a second.
	/// </summary>
	public float speed = 20f;

	void Update ()
	{
		GameObject car = GameObject.Find (PlayerPrefs.GetString ("selected_car") + "(Clone)");
		if (car == null) {
			return;
		}
		transform.RotateAround (car.transform.position, Vector3.up, speed * Time.deltaTime);
		transform.LookAt (car.transform);
	}
}
