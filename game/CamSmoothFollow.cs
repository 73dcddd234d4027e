/*
 * Keeps the camera behind and above a target, easing its position each frame with
 * Vector3.SmoothDamp and aiming it at the target. The first target is the spawned clone of the car
 * named by the "selected_car" preference. Update reads the "camera" and "camSmoth" preference ints
 * to switch to one of the assigned transforms, resetting "camera" to 0 after most switches so each
 * request is used once. The "freeze" preference lengthens the smoothing time.
 */
using UnityEngine;

[System.Serializable]

[AddComponentMenu("Camera-Control/Smooth Follow")]
public class CamSmoothFollow:MonoBehaviour
{
  public Transform target;
  public float distance = 10f;
  public float height = 5f;
  public float heightDamping = 2f;
  public float rotationDamping = 3f;
  public Transform Car;
  public GameObject Car_obj;
  public int point;
  public GameObject camera_Start;
  public bool check = false;
  public int smooth;
  public string selected_car;
  public int Scamera;
  public Transform W;
  public Transform S;
  public Transform T;
  public Transform B;
  public float smoothTime = 0.25f;
  private Vector3 velocity = new Vector3(2f,2f,2f);

  public virtual void Start()
  {
    selected_car = PlayerPrefs.GetString("selected_car");
    Car = GameObject.Find(selected_car + "(Clone)").transform;
    Car_obj = GameObject.Find(selected_car + "(Clone)");
    target = Car;
    check = (null != GameObject.Find("camera_pnt"));
    Scamera = PlayerPrefs.GetInt("Scamera");
  }

  public virtual void Update()
  {
    if (null == target)
    {
      check = (null != GameObject.Find("camera_pnt"));
      // When the target is gone, the car clone is looked up again by name, so a respawned car is
      // picked up on the next frame.
      Car = GameObject.Find(selected_car + "(Clone)").transform;
      target = Car;
      Debug.Log("carrr" + Car.gameObject.name);
    }
    smooth = PlayerPrefs.GetInt("camSmoth");
    point = PlayerPrefs.GetInt("camera");
    if (point == 1 && smooth == 1)
    {
      target = W;
      PlayerPrefs.SetInt("camera", 0);
      GetComponent<CamSmoothFollow>().enabled = true;
    }

    // Point 2 never resets the "camera" preference, so camera_Start stays the target while the
    // value remains 2.
    if (point == 2 && smooth == 0 && check)
    {
      target = camera_Start.transform;
    }

    if (point == 3)
    {
      target = S;
      PlayerPrefs.SetInt("camera", 0);
    }

    if (point == 4)
    {
      target = T;
      PlayerPrefs.SetInt("camera", 0);
    }

    if (point == 5)
    {
      target = B;
      PlayerPrefs.SetInt("camera", 0);
    }

    if (null == target)
    {
      return;
    }

    if (PlayerPrefs.GetString("freeze").Equals("yes"))
    {
      // At 60 frames per second, deltaTime is about 0.0167, giving a smoothTime near 16.7 seconds,
      // so the camera barely moves.
      smoothTime = (Time.deltaTime) * 1000;
    }
    else
    {
      smoothTime = 0.25f;
    }

    // The offset is in the target's local space, so with height 5 and distance 10 the camera aims
    // for 5 units above and 10 behind the target, turning with it.
    Vector3 pos = target.TransformPoint(new Vector3(0,height,-distance));
    transform.position = Vector3.SmoothDamp(transform.position,pos,ref velocity,smoothTime);
    transform.LookAt(target);
  }

  public virtual void LateUpdate() {}
}
