// Builds each scene the game's scripts load, from the objects and components they find by name or are handed.
// Public fields a scene hands a script (sprites, panels, texts, buttons, images, transforms, skins) get plain
// objects named after the field; there is no art.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Build is the whole scene graph the scripts see, so adding or removing an object here changes
/// what their lookups by name find.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// CustomizeCar stores the first entry as selected_car when none is chosen, so reordering this
	/// list changes the default car.
	/// </summary>
	public static readonly string[] Cars = { "hummer", "lexus", "hilax", "camry", "bentely", "wrangler", "ford",
		"nissan_patrol", "bmw", "chevorlet", "mustang", "landcruiser", "rangerover", "Shas" };

	public static void Build(string scene)
	{
		Console.WriteLine("Scene: " + scene);
		// Every scene gets this object before its own, so animationControler's GetComponent finds
		// an Animator whichever scene is loaded.
		Add<animationControler>("MyCanvas", typeof(Animator));
		switch (scene) {
		case "StartScene":
			GameObject music = Add<AudioSource>("GameMusic").gameObject;
			Add<start_gui>("Menu", typeof(startingScene));
			SoundEffect button = Add<SoundEffect>("MusicButton", typeof(SpriteRenderer));
			// Setting Sound before Fill keeps it, because Fill only hands objects to fields that
			// are still null.
			button.Sound = music;
			Fill(button);
			break;
		case "Garage_Scene":
			second_GUI gui = Add<second_GUI>("GarageMenu", typeof(doors_controller));
			gui.cam = Add<CameraRotate>("Main Camera");
			gui.cam.transform.position = new Vector3(0, 3, -8);
			gui.pref = Add<CustomizeCar>("CarSpawn");
			gui.pref.cars = Cars.Select(Prefab).ToArray();
			gui.pref.skidmarks = Prefab("Skidmarks");
			Fill(gui);
			// These panels exist only because Fill created them; running this loop before Fill
			// would dereference null fields.
			foreach (GameObject panel in new[] { gui.lockk, gui.Price_Image, gui.BuyConfirm, gui.not_enough, gui.inputOption, gui.tracksObj })
				panel.SetActive(false);
			break;
		case "ChooseTracks":
			Add<doors_controller>("Doors");
			// Fill returns the script with its static type, so its new fields can be used in the
			// same expression.
			Fill(Add<terreain_script>("TerrainMenu")).inputOption.SetActive(false);
			Fill(Add<AI_cars>("AIMenu"));
			break;
		case "TheCity":
			Add<doors_controller>("Doors");
			CamSmoothFollow follow = Add<CamSmoothFollow>("Main Camera", typeof(@switch));
			follow.camera_Start = new GameObject("camera_pnt");
			// The three named fields are skipped, so they stay null instead of getting plain
			// objects.
			Fill(follow, "target", "Car", "Car_obj");
			playScene_gui play = follow.gameObject.AddComponent<playScene_gui>();
			play.CamSmooth = follow;
			play.leaderobcanvas = new GameObject("LeaderCanvas");
			Add<CamSmoothLookAt>("LookCamera", typeof(Rigidbody)).transform.position = new Vector3(0, 10, -15);
			Our_AI ai = Add<Our_AI>("AI_Car", typeof(Rigidbody), typeof(CarControl));
			ai.cone_target = new GameObject("cone");
			ai.cone_target.transform.position = new Vector3(0, 0, 20);
			// If the car faces +z, the cone at (0, 0, 20) lies about 26.6 degrees off, above
			// Our_AI's 20 degree limit, so it begins by steering.
			ai.transform.position = new Vector3(10, 0, 0);
			// These names are the ones Our_AI's collision handlers compare against, so touch
			// commands with them drive its stuck timer.
			foreach (string name in new[] { "Plane001", "Dock", "Palm" }) new GameObject(name);
			Fill(Add<trygui>("Leaderboard", typeof(leaderBoardStart)));
			Add<Destroy>("Smoke").DestroyAfter = 3;
			break;
		}
	}

	/// <summary>A new scene object holding T after the other components.</summary>
	static T Add<T>(string name, params Type[] others) where T : Component
	{
		GameObject g = new GameObject(name);
		// The companion components are already on the object when T is added.
		foreach (Type t in others) g.AddComponent(t);
		return g.AddComponent<T>();
	}

	static GameObject Prefab(string name)
	{
		GameObject car = Engine.Prefab(name);
		car.AddComponent<LoadingDest>();
		return car;
	}

	/// <summary>Hands the script a plain object, named after the field, for each empty field but those skipped.</summary>
	static T Fill<T>(T script, params string[] skip) where T : MonoBehaviour
	{
		// Only public fields declared on or inherited by T are considered.
		foreach (FieldInfo f in typeof(T).GetFields().Where(f => f.GetValue(script) == null && !skip.Contains(f.Name))) {
			Type t = f.FieldType;
			// These types are created through their parameterless constructors and named after the
			// field.
			if (t == typeof(Sprite) || t == typeof(GUISkin)) {
				UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(t);
				asset.name = f.Name;
				f.SetValue(script, asset);
			} else if (t == typeof(GameObject)) f.SetValue(script, new GameObject(f.Name));
			else if (t == typeof(Transform)) f.SetValue(script, new GameObject(f.Name).transform);
			else if (t == typeof(Button)) f.SetValue(script, Add<Button>(f.Name, typeof(Image)));
			else if (t == typeof(Text) || t == typeof(Image)) f.SetValue(script, new GameObject(f.Name).AddComponent(t));
		}
		return script;
	}
}
