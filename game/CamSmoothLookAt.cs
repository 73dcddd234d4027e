/*
 * Turns the camera toward the spawned car clone named by the "selected_car" preference, either
 * easing with Quaternion.Slerp or snapping with LookAt.
 */
using UnityEngine;

[System.Serializable]

[AddComponentMenu("Camera-Control/Smooth Look At")]
public class CamSmoothLookAt:MonoBehaviour
{
  public Transform target;
  public float damping = 6f;
  public bool smooth = true;
  public string selected_car;

  public virtual void LateUpdate()
  {
    if (target)
    {
      if (smooth)
      {
        Quaternion rotation = Quaternion.LookRotation(target.position - transform.position);
        // Each frame covers the fraction deltaTime × damping of the remaining turn; with damping 6
        // at 60 frames per second, that is about a tenth.
        transform.rotation = Quaternion.Slerp(transform.rotation,rotation,Time.deltaTime * damping);
      }
      else
      {
        transform.LookAt(target);
      }
    }
  }

  public virtual void Start()
  {
    selected_car = PlayerPrefs.GetString("selected_car");
    target = GameObject.Find(selected_car + "(Clone)").transform;
    if (GetComponent<Rigidbody>()) {
      GetComponent<Rigidbody>().freezeRotation = true;
    }
    // Start also sets Time.timeScale back to 1, so the scene begins unpaused.
    Time.timeScale = 1;
  }
}
