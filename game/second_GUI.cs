/*
 * Drives a car-and-mode selection menu whose only lasting state is PlayerPrefs, which other scenes
 * read afterwards. Arrow buttons step three counters through fixed tables. counter picks one of
 * fourteen cars and writes selected_car, chng_counter picks one of four challenge modes and writes
 * challenge_mode, and counter_levels picks an AI count or a difficulty inside the current mode.
 * main_btn then either swaps the shown car through pref.PrepareCar or, for a locked car, opens a
 * buy or not-enough dialog that Buy, No and Ok close. A finished rewarded ad adds coins through
 * HandleShowResult, and Start seeds locks, prices and coins on the first run.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
/// <summary>
/// The public methods are wired to UI buttons. They share counter, chng_counter and counter_levels
/// with the PlayerPrefs keys those counters mirror, so a counter and its key only stay in step when
/// changed through these methods.
/// </summary>
public class second_GUI : MonoBehaviour
{
	public Sprite hummar;
	public Sprite lexus;
	public Sprite hilax;
	public Sprite chevorlet;
	public Sprite bentely;
	public Sprite mustang;
	public Sprite landcruiser;
	public Sprite camry;
	public Sprite nissan_patrol;
	public Sprite bmw;
	public Sprite Shas;
	public Sprite Range_Rover;
	public Sprite wrangler;
	public Sprite ford;
	public GameObject chooseCanvas;
	public Button main;
	/// <summary>
	/// Index of the car on show, from 1 to 14. leftArrow and rightArrow clamp it to that range, and
	/// main_btn resets it to 1.
	/// </summary>
	private int counter = 1;
	/// <summary>
	/// Index of the challenge mode, from 1 to 4. The values match free_mode, hit_cones_alone,
	/// hit_cones_enemy and drift_track in that order.
	/// </summary>
	private int chng_counter = 1;
	/// <summary>
	/// Option index inside the current mode: 1 to 3 in free mode and 1 to 2 in the others. The mode
	/// arrows reset it to 1, so a 3 left over from free mode never reaches a two-option mode.
	/// </summary>
	private int counter_levels = 1;
	public CustomizeCar pref;
	public string oldcar;
	public CameraRotate cam;
	public GameObject lockk;
	public GameObject not_enough;
	public GameObject BuyConfirm;
	public GameObject Price_Image;
	public Text Price_Text;
	public Text coins;

	public Button chng_btn;
	public Sprite free_mode;
	public Sprite cones_alone;
	public Sprite cones_enemy;
	public Sprite DriftTrack;

	public Sprite driftersno;
	public Sprite level;

	public GameObject inputOption;
	public GameObject tracksObj;
	public GameObject chngObj;

	public Image img;
	public Text text;
	/// <summary>
	/// Built in Start with HandleShowResult as its callback, then passed to Advertisement.Show by
	/// ShowAdWhenReady.
	/// </summary>
	ShowOptions options;


	/// <summary>
	/// Initializes Unity Ads only in iOS and Android players; other platforms, the editor included,
	/// skip it. The second argument turns on test mode.
	/// </summary>
	void Awake() {
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
						Advertisement.Initialize ("YOUR_IOS_GAME_ID",true);
				} else if (Application.platform == RuntimePlatform.Android) {
						Advertisement.Initialize ("YOUR_ANDROID_GAME_ID",true);
				}
		}

	/// <summary>
	/// Runs each time the menu starts. It resets the session choices, seeds locks, prices and coins
	/// on the first run, refreshes the coin label and records the current car as oldcar.
	/// </summary>
	void Start ()
	{
				options = new ShowOptions ();
				options.resultCallback = HandleShowResult;
		// These three keys are reset on every Start, so mode, AI count and difficulty never carry
		// over from an earlier visit. The reset values match chng_counter and counter_levels
		// starting at 1.
		PlayerPrefs.SetInt ("ai_car", 0);
		PlayerPrefs.SetString ("challenge_mode", "free_mode");
		PlayerPrefs.SetString ("Level", "Easy");
		// Firstime is set to no straight after seeding, so this block runs once per install. Any
		// other stored value, or none, runs it again and overwrites both the coins and the lock
		// flags.
		if(!PlayerPrefs.GetString("Firstime").Equals("no"))
		{

			setlockedprefs();
			Debug.Log("Firsttttttttttttttttttttttt");
			PlayerPrefs.SetInt("TotalCoins",2000);
			PlayerPrefs.SetInt("total_exp",5);
			PlayerPrefs.SetString("Firstime","no");
			coins.text=""+PlayerPrefs.GetInt("TotalCoins");
		}
		// Refreshes the coin label from storage on every start, whether or not this is the first
		// run.
		if (coins != null) {
			coins.text=""+PlayerPrefs.GetInt("TotalCoins");		
		}
		// main_btn and Buy find the car already in the scene by oldcar plus (Clone). This key must
		// therefore name the car that is currently spawned.
		PlayerPrefs.SetString("oldcar",PlayerPrefs.GetString("selected_car"));
		Debug.Log ("Enabled");
	}

	void OnEnable ()
	{
		Debug.Log ("Enabled");
	}

		/// <summary>
		/// On Android the back button also reports as Escape, so backing out from any panel of this
		/// menu reloads StartScene.
		/// </summary>
		void Update ()
		{
				if (Input.GetKeyDown (KeyCode.Escape)) {
						Application.LoadLevel ("StartScene");
				}
		}

		/// <summary>
		/// Stores the input choice as the string yes, while dric stores no. Code that reads the
		/// joystick key picks the controls from that value.
		/// </summary>
		public void joystick ()
		{
		PlayerPrefs.SetString ("joystick", "yes");
		}

		public void dric ()
		{
		PlayerPrefs.SetString ("joystick", "no");
		}


	/// <summary>
	/// Steps the mode back one, stopping at 1, then applies that mode: button sprite, info image,
	/// option text, challenge_mode and a reset of counter_levels. Each non-free mode also resets
	/// Level to Easy, so the stored difficulty matches counter_levels=1.
	/// </summary>
	public void chng_leftArrow()
	{
		if (chng_counter > 1) {
			chng_counter = chng_counter - 1;
				}
		// Pressing while already at mode 1 re-applies mode 1 and zeroes ai_car again. From mode 3,
		// one press gives 2, which selects hit_cones_alone at Easy.
		if(chng_counter==1)
		{
			chng_btn.image.sprite=free_mode;
			text.text="0";
			counter_levels=1;
			PlayerPrefs.SetString ("challenge_mode", "free_mode");
			PlayerPrefs.SetInt ("ai_car", 0);
			img.sprite=driftersno;
		}
		if(chng_counter==2)
		{
			chng_btn.image.sprite=cones_alone;
			text.text="Easy";
			PlayerPrefs.SetString("Level","Easy");
			counter_levels=1;
			img.sprite=level;
			PlayerPrefs.SetString ("challenge_mode", "hit_cones_alone");
		}
		if(chng_counter==3)
		{
			chng_btn.image.sprite=cones_enemy;
			text.text="Easy";
			PlayerPrefs.SetString("Level","Easy");
			counter_levels=1;
			img.sprite=level;
			PlayerPrefs.SetString ("challenge_mode", "hit_cones_enemy");
		}
		if(chng_counter==4)
		{
			chng_btn.image.sprite=DriftTrack;
			// Only the drift track fixes the terrain here. It starts on five, the value that
			// LeftArrow_DT and RighttArrow_DT pair with Easy.
			PlayerPrefs.SetString("selected_terrain","five");
			text.text="Easy";
			PlayerPrefs.SetString("Level","Easy");
			counter_levels=1;
			img.sprite=level;
			PlayerPrefs.SetString("challenge_mode","drift_track");
		}
	}
	/// <summary>
	/// Mirror of chng_leftArrow that steps forward and stops at 4. From mode 3, for example, one
	/// press gives 4 and selects drift_track on terrain five at Easy.
	/// </summary>
	public void chng_rightArrow()
	{
		if (chng_counter < 4) {
						chng_counter = chng_counter + 1;
				}
		if(chng_counter==1)
		{

			chng_btn.image.sprite=free_mode;
			text.text="1";
			counter_levels=1;
			img.sprite=driftersno;
			PlayerPrefs.SetString ("challenge_mode", "free_mode");
			PlayerPrefs.SetInt ("ai_car", 0);
		}
		if(chng_counter==2)
		{
			chng_btn.image.sprite=cones_alone;
			text.text="Easy";
			PlayerPrefs.SetString("Level","Easy");
			counter_levels=1;
			img.sprite=level;
			PlayerPrefs.SetString ("challenge_mode", "hit_cones_alone");
		}
		if(chng_counter==3)
		{
			chng_btn.image.sprite=cones_enemy;
			text.text="Easy";
			PlayerPrefs.SetString("Level","Easy");
			counter_levels=1;
			img.sprite=level;
			PlayerPrefs.SetString ("challenge_mode", "hit_cones_enemy");
		}
		if(chng_counter==4)
		{
			chng_btn.image.sprite=DriftTrack;
			PlayerPrefs.SetString("selected_terrain","five");
			text.text="Easy";
			PlayerPrefs.SetString("Level","Easy");
			counter_levels=1;
			img.sprite=level;
			Debug.Log("Drifttttttt");
			PlayerPrefs.SetString("challenge_mode","drift_track");
		}
	}
	/// <summary>
	/// Moves on from the mode choice. drift_track turns sound on and goes straight to the
	/// input-option panel, skipping the tracks panel; every other mode opens the tracks panel.
	/// </summary>
	public void challenge_btn()
	{
		if (PlayerPrefs.GetString ("challenge_mode").Equals ("drift_track")) {
			PlayerPrefs.SetInt("sound",1);
			inputOption.SetActive(true);
			chngObj.SetActive(false);
				}
		else
		{
			chngObj.SetActive(false);
			tracksObj.SetActive(true);}
	}
	/// <summary>
	/// Goes back from the tracks panel to the mode panel without writing any PlayerPrefs, so the
	/// last mode and option stay selected.
	/// </summary>
	public void backbtn()
	{
		chngObj.SetActive (true);
		tracksObj.SetActive (false);
	}
	public void lets_do_it()
	{}
	/// <summary>
	/// Steps the car index back one, stopping at 1, then shows that car's sprite and writes its key
	/// to selected_car. The lock string stored under that key sets the overlay: exactly Locked
	/// shows the lock and the price, anything else hides both. Every branch except 14 also writes
	/// currentcar.
	/// </summary>
	public void leftArrow ()
		{
				if (counter > 1) {
						counter = counter - 1;
				}
		if(counter==1)
		{
			main.image.sprite=hummar;
			PlayerPrefs.SetString ("selected_car", "hummer");
			PlayerPrefs.SetString("currentcar","hummer");
			// Reads the lock flag through the key just stored. Any value other than exactly Locked
			// counts as owned, including the Unlocked spelling that one car is seeded with.
			if(PlayerPrefs.GetString(PlayerPrefs.GetString("selected_car")).Equals("Locked"))
			{
				lockk.SetActive(true);
				Price_Image.SetActive(true);
				// The price comes from the key plus _price. setlockedprefs gives a price to every
				// car it seeds as Locked, so a locked car always shows a real figure, e.g. 5000
				// for car 14.
				Price_Text.text=""+PlayerPrefs.GetInt(PlayerPrefs.GetString("selected_car")+"_price");
			}
			else
			{
				lockk.SetActive(false);
				Price_Image.SetActive(false);
				Price_Text.text="";
				
			}
		}
		if(counter==2)
		{
			main.image.sprite=lexus;
			PlayerPrefs.SetString ("selected_car", "lexus");
			PlayerPrefs.SetString("currentcar","hummer");
			if(PlayerPrefs.GetString(PlayerPrefs.GetString("selected_car")).Equals("Locked"))
			{
				lockk.SetActive(true);
				Price_Image.SetActive(true);
				Price_Text.text=""+PlayerPrefs.GetInt(PlayerPrefs.GetString("selected_car")+"_price");
			}
			else
			{
				lockk.SetActive(false);
				Price_Image.SetActive(false);
				Price_Text.text="";
				
			}

		}
		if(counter==3)
		{
			main.image.sprite=hilax;
			PlayerPrefs.SetString ("selected_car", "hilax");
			PlayerPrefs.SetString("currentcar","hummer");
			if(PlayerPrefs.GetString(PlayerPrefs.GetString("selected_car")).Equals("Locked"))
			{
				lockk.SetActive(true);
				Price_Image.SetActive(true);
				Price_Text.text=""+PlayerPrefs.GetInt(PlayerPrefs.GetString("selected_car")+"_price");
			}
			else
			{
				lockk.SetActive(false);
				Price_Image.SetActive(false);
				Price_Text.text="";
				
			}
		}
		if(counter==4)
		{
			main.image.sprite=camry;
			PlayerPrefs.SetString ("selected_car", "camry");
			PlayerPrefs.SetString("currentcar","hummer");
			if(PlayerPrefs.GetString(PlayerPrefs.GetString("selected_car")).Equals("Locked"))
			{
				lockk.SetActive(true);
				Price_Image.SetActive(true);
				Price_Text.text=""+PlayerPrefs.GetInt(PlayerPrefs.GetString("selected_car")+"_price");
			}
			else
			{
				lockk.SetActive(false);
				Price_Image.SetActive(false);
				Price_Text.text="";
				
			}
		}
		if(counter==5)
		{
			main.image.sprite=bentely;
			PlayerPrefs.SetString ("selected_car", "bentely");
			PlayerPrefs.SetString("currentcar","hummer");
			if(PlayerPrefs.GetString(PlayerPrefs.GetString("selected_car")).Equals("Locked"))
			{
				lockk.SetActive(true);
				Price_Image.SetActive(true);
				Price_Text.text=""+PlayerPrefs.GetInt(PlayerPrefs.GetString("selected_car")+"_price");
			}
			else
			{
				lockk.SetActive(false);
				Price_Image.SetActive(false);
				Price_Text.text="";
				
			}
		}
		if(counter==6)
		{
			main.image.sprite=wrangler;
			PlayerPrefs.SetString ("selected_car", "wrangler");
			PlayerPrefs.SetString("currentcar","hummer");
			if(PlayerPrefs.GetString(PlayerPrefs.GetString("selected_car")).Equals("Locked"))
			{
				lockk.SetActive(true);
				Price_Image.SetActive(true);
				Price_Text.text=""+PlayerPrefs.GetInt(PlayerPrefs.GetString("selected_car")+"_price");
			}
			else
			{
				lockk.SetActive(false);
				Price_Image.SetActive(false);
				Price_Text.text="";
				
			}
		}
		if(counter==7)
		{
			main.image.sprite=ford;
			PlayerPrefs.SetString ("selected_car", "ford");
			PlayerPrefs.SetString("currentcar","hummer");
			if(PlayerPrefs.GetString(PlayerPrefs.GetString("selected_car")).Equals("Locked"))
			{
				lockk.SetActive(true);
				Price_Image.SetActive(true);
				Price_Text.text=""+PlayerPrefs.GetInt(PlayerPrefs.GetString("selected_car")+"_price");
			}
			else
			{
				lockk.SetActive(false);
				Price_Image.SetActive(false);
				Price_Text.text="";
				
			}
		}
		if(counter==8)
		{
			main.image.sprite=nissan_patrol;
			PlayerPrefs.SetString ("selected_car", "nissan_patrol");
			PlayerPrefs.SetString("currentcar","hummer");
			if(PlayerPrefs.GetString(PlayerPrefs.GetString("selected_car")).Equals("Locked"))
			{
				lockk.SetActive(true);
				Price_Image.SetActive(true);
				Price_Text.text=""+PlayerPrefs.GetInt(PlayerPrefs.GetString("selected_car")+"_price");
			}
			else
			{
				lockk.SetActive(false);
				Price_Image.SetActive(false);
				Price_Text.text="";
				
			}
		}
		if(counter==9)
		{
			main.image.sprite=bmw;
			PlayerPrefs.SetString ("selected_car", "bmw");
			PlayerPrefs.SetString("currentcar","hummer");
			if(PlayerPrefs.GetString(PlayerPrefs.GetString("selected_car")).Equals("Locked"))
			{
				lockk.SetActive(true);
				Price_Image.SetActive(true);
				Price_Text.text=""+PlayerPrefs.GetInt(PlayerPrefs.GetString("selected_car")+"_price");
			}
			else
			{
				lockk.SetActive(false);
				Price_Image.SetActive(false);
				Price_Text.text="";
				
			}
		}
		if(counter==10)
		{
			main.image.sprite=chevorlet;
			PlayerPrefs.SetString ("selected_car", "chevorlet");
			PlayerPrefs.SetString("currentcar","hummer");
			if(PlayerPrefs.GetString(PlayerPrefs.GetString("selected_car")).Equals("Locked"))
			{
				lockk.SetActive(true);
				Price_Image.SetActive(true);
				Price_Text.text=""+PlayerPrefs.GetInt(PlayerPrefs.GetString("selected_car")+"_price");
			}
			else
			{
				lockk.SetActive(false);
				Price_Image.SetActive(false);
				Price_Text.text="";
				
			}
		}
		if(counter==11)
		{
			main.image.sprite=mustang;
			PlayerPrefs.SetString ("selected_car", "mustang");
			PlayerPrefs.SetString("currentcar","hummer");
			if(PlayerPrefs.GetString(PlayerPrefs.GetString("selected_car")).Equals("Locked"))
			{
				lockk.SetActive(true);
				Price_Image.SetActive(true);
				Price_Text.text=""+PlayerPrefs.GetInt(PlayerPrefs.GetString("selected_car")+"_price");
			}
			else
			{
				lockk.SetActive(false);
				Price_Image.SetActive(false);
				Price_Text.text="";
				
			}
		}
		if(counter==12)
		{
			main.image.sprite=landcruiser;
			PlayerPrefs.SetString ("selected_car", "landcruiser");
			PlayerPrefs.SetString("currentcar","hummer");
			Debug.Log("counter10");
			if(PlayerPrefs.GetString(PlayerPrefs.GetString("selected_car")).Equals("Locked"))
			{
				lockk.SetActive(true);
				Price_Image.SetActive(true);
				Price_Text.text=""+PlayerPrefs.GetInt(PlayerPrefs.GetString("selected_car")+"_price");
			}
			else
			{
				lockk.SetActive(false);
				Price_Image.SetActive(false);
				Price_Text.text="";
				
			}
		}
		if(counter==13)
		{
			main.image.sprite=Range_Rover;
			PlayerPrefs.SetString ("selected_car", "rangerover");
			PlayerPrefs.SetString("currentcar","hummer");
			if(PlayerPrefs.GetString(PlayerPrefs.GetString("selected_car")).Equals("Locked"))
			{
				lockk.SetActive(true);
				Price_Image.SetActive(true);
				Price_Text.text=""+PlayerPrefs.GetInt(PlayerPrefs.GetString("selected_car")+"_price");
			}
			else
			{
				lockk.SetActive(false);
				Price_Image.SetActive(false);
				Price_Text.text="";
				
			}
		}
		if(counter==14)
		{
			main.image.sprite=Shas;
			PlayerPrefs.SetString ("selected_car", "Shas");
			// Reads the flag by its literal key instead of through selected_car. The result is the
			// same, because selected_car was just set to that key.
			if(PlayerPrefs.GetString("Shas").Equals("Locked"))
				{
				Debug.Log("Shaaas lockeeeeddd");
					lockk.SetActive(true);
					Price_Image.SetActive(true);
					Price_Text.text=""+PlayerPrefs.GetInt(PlayerPrefs.GetString("selected_car")+"_price");
				}
				else
				{
				Debug.Log("Shaaas UNNNNNlockeeeeddd");
					lockk.SetActive(false);
					Price_Image.SetActive(false);
					Price_Text.text="";		
				}
		}
		
		
		
	}

		/// <summary>
		/// The same fourteen-car table as leftArrow, stepping forward and stopping at 14. Pressing
		/// at 14 re-applies car 14 unchanged.
		/// </summary>
		public void rightArrow ()
		{
				if (counter < 14) {
						counter = counter + 1;
				}
		if(counter==1)
		{
			main.image.sprite=hummar;
			PlayerPrefs.SetString ("selected_car", "hummer");
			PlayerPrefs.SetString("currentcar","hummer");
			if(PlayerPrefs.GetString(PlayerPrefs.GetString("selected_car")).Equals("Locked"))
			{
				lockk.SetActive(true);
				Price_Image.SetActive(true);
				Price_Text.text=""+PlayerPrefs.GetInt(PlayerPrefs.GetString("selected_car")+"_price");
			}
			else
			{
				lockk.SetActive(false);
				Price_Image.SetActive(false);
				Price_Text.text="";
				
			}
		}
		if(counter==2)
		{
			main.image.sprite=lexus;
			PlayerPrefs.SetString ("selected_car", "lexus");
			PlayerPrefs.SetString("currentcar","hummer");
			if(PlayerPrefs.GetString(PlayerPrefs.GetString("selected_car")).Equals("Locked"))
			{
				lockk.SetActive(true);
				Price_Image.SetActive(true);
				Price_Text.text=""+PlayerPrefs.GetInt(PlayerPrefs.GetString("selected_car")+"_price");
			}
			else
			{
				lockk.SetActive(false);
				Price_Image.SetActive(false);
				Price_Text.text="";
				
			}
			
		}
		if(counter==3)
		{
			main.image.sprite=hilax;
			PlayerPrefs.SetString ("selected_car", "hilax");
			PlayerPrefs.SetString("currentcar","hummer");
			if(PlayerPrefs.GetString(PlayerPrefs.GetString("selected_car")).Equals("Locked"))
			{
				lockk.SetActive(true);
				Price_Image.SetActive(true);
				Price_Text.text=""+PlayerPrefs.GetInt(PlayerPrefs.GetString("selected_car")+"_price");
			}
			else
			{
				lockk.SetActive(false);
				Price_Image.SetActive(false);
				Price_Text.text="";
				
			}
		}
		if(counter==4)
		{
			main.image.sprite=camry;
			PlayerPrefs.SetString ("selected_car", "camry");
			PlayerPrefs.SetString("currentcar","hummer");
			if(PlayerPrefs.GetString(PlayerPrefs.GetString("selected_car")).Equals("Locked"))
			{
				lockk.SetActive(true);
				Price_Image.SetActive(true);
				Price_Text.text=""+PlayerPrefs.GetInt(PlayerPrefs.GetString("selected_car")+"_price");
			}
			else
			{
				lockk.SetActive(false);
				Price_Image.SetActive(false);
				Price_Text.text="";
				
			}
		}
		if(counter==5)
		{
			main.image.sprite=bentely;
			PlayerPrefs.SetString ("selected_car", "bentely");
			PlayerPrefs.SetString("currentcar","hummer");
			if(PlayerPrefs.GetString(PlayerPrefs.GetString("selected_car")).Equals("Locked"))
				{
					lockk.SetActive(true);
					Price_Image.SetActive(true);
					Price_Text.text=""+PlayerPrefs.GetInt(PlayerPrefs.GetString("selected_car")+"_price");
				}
				else
				{
					lockk.SetActive(false);
					Price_Image.SetActive(false);
					Price_Text.text="";
					
				}
		}
		if(counter==6)
		{
			main.image.sprite=wrangler;
			PlayerPrefs.SetString ("selected_car", "wrangler");
			PlayerPrefs.SetString("currentcar","hummer");
			if(PlayerPrefs.GetString(PlayerPrefs.GetString("selected_car")).Equals("Locked"))
				{
					lockk.SetActive(true);
					Price_Image.SetActive(true);
					Price_Text.text=""+PlayerPrefs.GetInt(PlayerPrefs.GetString("selected_car")+"_price");
				}
				else
				{
					lockk.SetActive(false);
					Price_Image.SetActive(false);
					Price_Text.text="";
					
				}
		}
		if(counter==7)
		{
			main.image.sprite=ford;
			PlayerPrefs.SetString ("selected_car", "ford");
			PlayerPrefs.SetString("currentcar","hummer");
			if(PlayerPrefs.GetString(PlayerPrefs.GetString("selected_car")).Equals("Locked"))
				{
					lockk.SetActive(true);
					Price_Image.SetActive(true);
					Price_Text.text=""+PlayerPrefs.GetInt(PlayerPrefs.GetString("selected_car")+"_price");
				}
				else
				{
					lockk.SetActive(false);
					Price_Image.SetActive(false);
					Price_Text.text="";
					
				}	
		}
		if(counter==8)
		{
			main.image.sprite=nissan_patrol;
			PlayerPrefs.SetString ("selected_car", "nissan_patrol");
			PlayerPrefs.SetString("currentcar","hummer");
			if(PlayerPrefs.GetString(PlayerPrefs.GetString("selected_car")).Equals("Locked"))
				{
					lockk.SetActive(true);
					Price_Image.SetActive(true);
					Price_Text.text=""+PlayerPrefs.GetInt(PlayerPrefs.GetString("selected_car")+"_price");
				}
				else
				{
					lockk.SetActive(false);
					Price_Image.SetActive(false);
					Price_Text.text="";
					
				}
		}
		if(counter==9)
		{
			main.image.sprite=bmw;
			PlayerPrefs.SetString ("selected_car", "bmw");
			PlayerPrefs.SetString("currentcar","hummer");
			if(PlayerPrefs.GetString(PlayerPrefs.GetString("selected_car")).Equals("Locked"))
				{
					lockk.SetActive(true);
					Price_Image.SetActive(true);
					Price_Text.text=""+PlayerPrefs.GetInt(PlayerPrefs.GetString("selected_car")+"_price");
				}
				else
				{
					lockk.SetActive(false);
					Price_Image.SetActive(false);
					Price_Text.text="";
					
				}
		}
		if(counter==10)
		{
			main.image.sprite=chevorlet;
			PlayerPrefs.SetString ("selected_car", "chevorlet");
			PlayerPrefs.SetString("currentcar","hummer");
			if(PlayerPrefs.GetString(PlayerPrefs.GetString("selected_car")).Equals("Locked"))
				{
					lockk.SetActive(true);
					Price_Image.SetActive(true);
					Price_Text.text=""+PlayerPrefs.GetInt(PlayerPrefs.GetString("selected_car")+"_price");
				}
				else
				{
					lockk.SetActive(false);
					Price_Image.SetActive(false);
					Price_Text.text="";
					
				}
		}
		if(counter==11)
		{
			main.image.sprite=mustang;
			PlayerPrefs.SetString ("selected_car", "mustang");
			PlayerPrefs.SetString("currentcar","hummer");
			if(PlayerPrefs.GetString(PlayerPrefs.GetString("selected_car")).Equals("Locked"))
				{
					lockk.SetActive(true);
					Price_Image.SetActive(true);
					Price_Text.text=""+PlayerPrefs.GetInt(PlayerPrefs.GetString("selected_car")+"_price");
				}
				else
				{
					lockk.SetActive(false);
					Price_Image.SetActive(false);
					Price_Text.text="";
				}
		}
		if(counter==12)
		{
			main.image.sprite=landcruiser;
			PlayerPrefs.SetString ("selected_car", "landcruiser");
			PlayerPrefs.SetString("currentcar","hummer");
			Debug.Log("counter10");
			if(PlayerPrefs.GetString(PlayerPrefs.GetString("selected_car")).Equals("Locked"))
				{
					lockk.SetActive(true);
					Price_Image.SetActive(true);
					Price_Text.text=""+PlayerPrefs.GetInt(PlayerPrefs.GetString("selected_car")+"_price");
				}
				else
				{
					lockk.SetActive(false);
					Price_Image.SetActive(false);
					Price_Text.text="";
					
				}
		}
		if(counter==13)
		{
			main.image.sprite=Range_Rover;
			PlayerPrefs.SetString ("selected_car", "rangerover");
			PlayerPrefs.SetString("currentcar","hummer");
			if(PlayerPrefs.GetString(PlayerPrefs.GetString("selected_car")).Equals("Locked"))
				{
					lockk.SetActive(true);
					Price_Image.SetActive(true);
					Price_Text.text=""+PlayerPrefs.GetInt(PlayerPrefs.GetString("selected_car")+"_price");
				}
				else
				{
					lockk.SetActive(false);
					Price_Image.SetActive(false);
					Price_Text.text="";
					
				}		
		}
		if(counter==14)
		{
			main.image.sprite=Shas;
			PlayerPrefs.SetString ("selected_car", "Shas");
			if(PlayerPrefs.GetString("Shas").Equals("Locked"))
			{
				Debug.Log("Shaaas lockeeeeddd");
				lockk.SetActive(true);
				Price_Image.SetActive(true);
				Price_Text.text=""+PlayerPrefs.GetInt(PlayerPrefs.GetString("selected_car")+"_price");
			}
			else
			{
				Debug.Log("Shaaas UNNNNNlockeeeeddd");
				lockk.SetActive(false);
				Price_Image.SetActive(false);
				Price_Text.text="";		
			}
		}
		
		
		
		
		
	}

	/// <summary>
	/// Confirms the car on show. If it is not locked, the old car is swapped out at once. If it is
	/// locked, the price is compared with TotalCoins to open BuyConfirm or not_enough, and nothing
	/// spawns until Buy runs.
	/// </summary>
	public void main_btn()
	{
		Debug.Log("unlockeddddd1111");
		Debug.Log("Selectedcar : "+PlayerPrefs.GetString ("selected_car"));
		Debug.Log("OlddCar : "+PlayerPrefs.GetString("oldcar"));
		// The else branch repeats this test inverted, so exactly one branch runs per press.
		if(!PlayerPrefs.GetString(PlayerPrefs.GetString("selected_car")).Equals("Locked"))
		{
				PlayerPrefs.SetInt ("load", 11);
			Debug.Log("unlockeddddd");
			// Resets the browser to the first car so the chooser starts from the beginning next
			// time. selected_car keeps the chosen key for PrepareCar.
			counter=1;
			main.image.sprite=hummar;
				// The camera script stays off while the old car is destroyed and the new one is
				// prepared. It is turned back on only after oldcar has been updated.
				cam.enabled = false;
				// Instantiate names copies as the prefab name plus (Clone). This lookup therefore
				// finds the old car only when its prefab name equals its PlayerPrefs key.
				Destroy(GameObject.Find(PlayerPrefs.GetString("oldcar") + "(Clone)"));
				Destroy(GameObject.Find("Skidmarks(Clone)"));
				pref.PrepareCar();
				chooseCanvas.SetActive(false);
			// Must come after PrepareCar, so the next swap destroys the car just spawned rather
			// than the one before it.
			PlayerPrefs.SetString ("oldcar",PlayerPrefs.GetString("selected_car"));
				cam.enabled = true;
		}
		else if(PlayerPrefs.GetString(PlayerPrefs.GetString("selected_car")).Equals("Locked"))
		{
			// A price equal to the balance is enough. A 2000 price with 2000 coins opens
			// BuyConfirm, while a 3000 price with 2000 coins opens not_enough.
			if(PlayerPrefs.GetInt(PlayerPrefs.GetString("selected_car")+"_price")<=PlayerPrefs.GetInt("TotalCoins"))
			{
				Debug.Log("Priceeeeeeee"+PlayerPrefs.GetInt(PlayerPrefs.GetString("selected_car")+"_price"));
				Debug.Log("Total Coinssssss"+PlayerPrefs.GetInt("TotalCoins"));
				Debug.Log("Buyyyyyyyyyyyyyyyyyyyyyyy");
				BuyConfirm.SetActive(true);
				lockk.SetActive(false);
			}
			else
			{
				Debug.Log("No enough moneyyyyyyyyyyyyyyyyyyyy");
				not_enough.SetActive(true);
				lockk.SetActive(false);
			}
			Debug.Log("nothing");
		}
	}
	/// <summary>
	/// Writes a lock flag for each car key and a price for each locked one. PlayerPrefs overwrites
	/// existing values, so calling this again relocks bought cars.
	/// </summary>
	public void setlockedprefs()
	{

		PlayerPrefs.SetString ("landcruiser", "Locked");
		PlayerPrefs.SetString ("lexus", "UnLocked");
		PlayerPrefs.SetString ("hilax", "UnLocked");
		PlayerPrefs.SetString ("hummer", "UnLocked");
		PlayerPrefs.SetString ("mustang", "Locked");
		PlayerPrefs.SetString ("nissan_patrol", "UnLocked");
		PlayerPrefs.SetString ("chevorlet", "Locked");
		PlayerPrefs.SetString ("bentely", "UnLocked");
		PlayerPrefs.SetString ("camry", "UnLocked");
	
		PlayerPrefs.SetString ("nissan_patrol", "UnLocked");
		PlayerPrefs.SetString ("bmw", "Unlocked");
		PlayerPrefs.SetString ("rangerover", "Locked");
		PlayerPrefs.SetString ("Shas", "Locked");
		PlayerPrefs.SetString ("wrangler", "UnLocked");
		PlayerPrefs.SetString ("ford", "UnLocked");
	
		// Only the five locked keys get a price here; a car key without one reads as 0 from
		// GetInt.
		PlayerPrefs.SetInt ("rangerover_price", 4000);
		PlayerPrefs.SetInt ("landcruiser_price", 5000);
		PlayerPrefs.SetInt ("mustang_price", 3000);
		PlayerPrefs.SetInt ("chevorlet_price", 2000);
		PlayerPrefs.SetInt ("Shas_price", 5000);
	}

	/// <summary>
	/// Passes the option back arrow to the handler for the stored challenge_mode. An unrecognized
	/// mode string does nothing.
	/// </summary>
	public void leftArrow_levels()
	{
			if (PlayerPrefs.GetString ("challenge_mode").Equals ("free_mode")) {
					LeftArrow_FreeMode ();
			} else if (PlayerPrefs.GetString ("challenge_mode").Equals ("hit_cones_alone")) {
					LeftArrow_Hitconesalone ();
			} else if (PlayerPrefs.GetString ("challenge_mode").Equals ("hit_cones_enemy")) {
					LeftArrow_Hitconesenemies ();
			} else if (PlayerPrefs.GetString ("challenge_mode").Equals ("drift_track")) {
					LeftArrow_DT ();
			} 

	}
	/// <summary>
	/// Closes the not-enough dialog and restores the lock overlay that main_btn hid.
	/// </summary>
	public void Ok()
	{
		not_enough.SetActive(false);
		lockk.SetActive(true);
	}
	/// <summary>
	/// Finishes a purchase started in main_btn. It does no balance check of its own; main_btn opens
	/// BuyConfirm only when the price is at most TotalCoins. It deducts the price, updates the coin
	/// text, hides the price and dialog and swaps the car in main_btn's order. Finally it marks the
	/// key UnLocked, so later main_btn presses skip the purchase.
	/// </summary>
	public void Buy()
	{
		int a=0;
		lockk.SetActive(false);
		// For example, 2000 coins minus a 2000 price stores 0.
		a=PlayerPrefs.GetInt("TotalCoins")-PlayerPrefs.GetInt(PlayerPrefs.GetString("selected_car")+"_price");
		PlayerPrefs.SetInt("TotalCoins",a);
		Debug.Log("Totalcoins after buying:"+PlayerPrefs.GetInt("TotalCoins"));
		coins.text=""+PlayerPrefs.GetInt("TotalCoins");
		Price_Image.SetActive(false);
		Price_Text.text="";
		BuyConfirm.SetActive(false);
		
		PlayerPrefs.SetInt ("load", 11);
		Debug.Log("unlockeddddd");
		cam.enabled = false;
		Destroy(GameObject.Find(PlayerPrefs.GetString("oldcar") + "(Clone)"));
		Destroy(GameObject.Find("Skidmarks(Clone)"));
		pref.PrepareCar();
		
		// Uses the UnLocked spelling, which the lock checks accept because they only test for
		// exactly Locked.
		PlayerPrefs.SetString (PlayerPrefs.GetString("selected_car"), "UnLocked");
		chooseCanvas.SetActive(false);
		PlayerPrefs.SetString ("oldcar",PlayerPrefs.GetString("selected_car"));
		cam.enabled = true;

	}
	/// <summary>
	/// Cancels the purchase without spending and restores the lock overlay; the price stays on
	/// show.
	/// </summary>
	public void No()
	{
		BuyConfirm.SetActive(false);
		lockk.SetActive(true);
	}
	/// <summary>
	/// Forward counterpart of leftArrow_levels, with the same mapping from mode to handler.
	/// </summary>
	public void rightArrow_levels()
	{
			if (PlayerPrefs.GetString ("challenge_mode").Equals ("free_mode")) {
					RightArrow_FreeMode ();
			} else if (PlayerPrefs.GetString ("challenge_mode").Equals ("hit_cones_alone")) {
					RightArrow_Hitconesalone ();
			} else if (PlayerPrefs.GetString ("challenge_mode").Equals ("hit_cones_enemy")) {
					RightArrow_Hitconesenemies ();
			}  else if (PlayerPrefs.GetString ("challenge_mode").Equals ("drift_track")) {
					RighttArrow_DT ();
					Debug.Log("Drifttttttt11111");
			} 

	}
	/// <summary>
	/// Free mode has three options, stored in ai_car one lower than the counter: counter_levels 1,
	/// 2 and 3 store and show 0, 1 and 2. From 2, one press gives 3, which shows 2 and stores
	/// ai_car 2; at 3 the value stays.
	/// </summary>
	public void RightArrow_FreeMode()
	{
		if(counter_levels<3)
		{
			counter_levels=counter_levels+1;
		}
		if(counter_levels==1)
		{text.text="0";
			PlayerPrefs.SetInt("ai_car",0);
		}
		if(counter_levels==2)
		{text.text="1";PlayerPrefs.SetInt("ai_car",1);}
		if(counter_levels==3)
		{text.text="2";PlayerPrefs.SetInt("ai_car",2);}
	}
	/// <summary>
	/// Two options: 1 is Easy and 2 is Hard. The choice is written to Level and shown as text.
	/// </summary>
	public void RightArrow_Hitconesalone()
	{
		if(counter_levels<2)
		{
			counter_levels=counter_levels+1;
		}
		if(counter_levels==1)
		{text.text="Easy";
			PlayerPrefs.SetString("Level","Easy");
		}
		if(counter_levels==2)
		{text.text="Hard";
			PlayerPrefs.SetString("Level","Hard");
		}
	}
	public void RightArrow_Hitconesenemies()
	{
		if(counter_levels<2)
		{
			counter_levels=counter_levels+1;
		}
		if(counter_levels==1)
		{text.text="Easy";
			PlayerPrefs.SetString("Level","Easy");
		}
		if(counter_levels==2)
		{text.text="Hard";
			PlayerPrefs.SetString("Level","Hard");
		}
	}
	/// <summary>
	/// Same stepping as RighttArrow_DT, pairing Easy with terrain five and Hard with terrain six.
	/// </summary>
	public void RightArrow_tracks()
	{
		if(counter_levels<2)
		{
			counter_levels=counter_levels+1;
		}
		if(counter_levels==1)
		{text.text="Easy";
			PlayerPrefs.SetString("selected_terrain","five");
			PlayerPrefs.SetString("Level","Easy");
		}
		if(counter_levels==2)
		{text.text="Hard";
			PlayerPrefs.SetString("selected_terrain","six");
			PlayerPrefs.SetString("Level","Hard");
		}
	}
	/// <summary>
	/// Reverse of RightArrow_FreeMode, stopping at 1, where ai_car is 0.
	/// </summary>
	public void LeftArrow_FreeMode()
	{
		if(counter_levels>1)
		{
			counter_levels=counter_levels-1;
		}
		if(counter_levels==1)
		{text.text="0";
			PlayerPrefs.SetInt("ai_car",0);}
		if(counter_levels==2)
		{text.text="1";PlayerPrefs.SetInt("ai_car",1);}
		if(counter_levels==3)
		{text.text="2";PlayerPrefs.SetInt("ai_car",2);}
	}
	public void LeftArrow_Hitconesalone()
	{
		if(counter_levels>1)
		{
			counter_levels=counter_levels-1;
		}
		if(counter_levels==1)
		{text.text="Easy";
			PlayerPrefs.SetString("Level","Easy");
		}
		if(counter_levels==2)
		{text.text="Hard";
			PlayerPrefs.SetString("Level","Hard");
		}
	}
	public void LeftArrow_Hitconesenemies()
	{
		if(counter_levels>1)
		{
			counter_levels=counter_levels-1;
		}
		if(counter_levels==1)
		{text.text="Easy";
			PlayerPrefs.SetString("Level","Easy");
		}
		if(counter_levels==2)
		{text.text="Hard";
			PlayerPrefs.SetString("Level","Hard");
		}
	}
	/// <summary>
	/// Drift-track option back arrow. It moves 2 to 1, giving Easy on terrain five; at 1 it
	/// re-applies Easy.
	/// </summary>
	public void LeftArrow_DT()
	{
		if(counter_levels>1)
		{
			counter_levels=counter_levels-1;
		}
		if(counter_levels==1)
		{text.text="Easy";
			PlayerPrefs.SetString("selected_terrain","five");
			PlayerPrefs.SetString("Level","Easy");
		}
		if(counter_levels==2)
		{text.text="Hard";
			PlayerPrefs.SetString("selected_terrain","six");
			PlayerPrefs.SetString("Level","Hard");
		}
	}

	/// <summary>
	/// Drift-track forward arrow, reached through rightArrow_levels. From 1, one press gives Hard
	/// on terrain six.
	/// </summary>
	public void RighttArrow_DT()
	{
		Debug.Log("Driftttttttrightttttttttttt");
		if(counter_levels<2)
		{
			counter_levels=counter_levels+1;
		}
		if(counter_levels==1)
		{
			PlayerPrefs.SetString("selected_terrain","five");
			text.text="Easy";
			PlayerPrefs.SetString("Level","Easy");
		}
		if(counter_levels==2)
		{text.text="Hard";
			Debug.Log("Drifttttttt2222222");
			PlayerPrefs.SetString("selected_terrain","six");
			PlayerPrefs.SetString("Level","Hard");
		}
	}

	public void LeftArrow_tracks()
	{
		if(counter_levels>1)
		{
			counter_levels=counter_levels-1;
		}
		if(counter_levels==1)
		{
			PlayerPrefs.SetString("selected_terrain","five");
			text.text="Easy";
			PlayerPrefs.SetString("Level","Easy");
		}
		if(counter_levels==2)
		{text.text="Hard";
			PlayerPrefs.SetString("selected_terrain","six");
			PlayerPrefs.SetString("Level","Hard");
		}
	}
	/// <summary>
	/// Closes the input and tracks panels and destroys the selected car, the old car and the skid
	/// marks, found by their (Clone) names. chngObj is left as it is.
	/// </summary>
	public void back_challenge()
	{
		inputOption.SetActive (false);
		tracksObj.SetActive (false);
		Destroy (GameObject.Find (PlayerPrefs.GetString ("selected_car") + "(Clone)"));
		Destroy (GameObject.Find (PlayerPrefs.GetString ("oldcar") + "(Clone)"));
		Destroy (GameObject.Find ("Skidmarks(Clone)"));
	}
	/// <summary>
	/// Goes back from the input or tracks panel to the mode panel, leaving all stored choices
	/// intact.
	/// </summary>
	public void back_tracks()
	{
		inputOption.SetActive (false);
		tracksObj.SetActive (false);
		chngObj.SetActive (true);	
	}
	/// <summary>
	/// Goes back from the input-option panel to the tracks panel. This happens in every mode,
	/// although challenge_btn reaches the input panel straight from the mode panel for drift_track.
	/// </summary>
	public void back_input()
	{
		inputOption.SetActive (false);
		tracksObj.SetActive (true);
		chngObj.SetActive (false);	
	}
	/// <summary>
	/// Starts the rewarded-ad flow; coins are granted later in HandleShowResult, not here.
	/// </summary>
	public void  Watch_Video()
	{
		StartCoroutine (ShowAdWhenReady());
	}
		IEnumerator ShowAdWhenReady() {
			// Polls once per frame until an ad is ready. There is no timeout, so the coroutine
			// waits as long as this object is active.
			while (!Advertisement.isReady(null))
				yield return null;
			
			Advertisement.Show(zoneId, options);
		}

		/// <summary>
		/// Unity Ads calls this with the outcome of the view. Only a finished view pays: it adds
		/// 500 coins, so 2000 becomes 2500, and sets the label from the new total.
		/// </summary>
		private void HandleShowResult(ShowResult result)
		{
			switch (result)
			{
			case ShowResult.Finished:
				int a = PlayerPrefs.GetInt("TotalCoins")+500;
				PlayerPrefs.SetInt("TotalCoins",a);
				Debug.Log("Totalcoins after buying:"+PlayerPrefs.GetInt("TotalCoins"));
				coins.text=""+a;
				
				break;
			case ShowResult.Skipped:
				Debug.LogWarning("Video was skipped.");
				break;
			case ShowResult.Failed:
				Debug.LogError("Video failed to show.");
				break;
			}
		}	
		/// <summary>
		/// Placement passed to Advertisement.Show. The field is public, so a value set in the
		/// Inspector replaces this default.
		/// </summary>
		public string zoneId = "rewardedVideoZone";
}
