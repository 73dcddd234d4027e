using UnityEngine;

/// <summary>
/// Spawns the garage car. Each prefab in cars is named as the "selected_car" value it stands for, so
/// its copy is "<car>(Clone)", the name that second_GUI and the city scripts look up.
/// </summary>
public class CustomizeCar : MonoBehaviour
{
	public GameObject[] cars;
	public GameObject skidmarks;

	void Awake ()
	{
		// Until a car is chosen the carousel shows its first car, so that car is the stored one.
		if (PlayerPrefs.GetString ("selected_car").Equals ("")) {
			PlayerPrefs.SetString ("selected_car", cars [0].name);
		}
	}

	void Start ()
	{
		PrepareCar ();
	}

	public void PrepareCar ()
	{
		foreach (GameObject car in cars) {
			if (car.name.Equals (PlayerPrefs.GetString ("selected_car"))) {
				Instantiate (car, transform.position, transform.rotation);
			}
		}
		Instantiate (skidmarks, transform.position, transform.rotation);
	}
}
