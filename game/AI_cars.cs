/*
 * Drives a pair of arrow buttons that step one shared counter, showing the choice in a UI Text and
 * saving it to PlayerPrefs. rightArrow and leftArrow read the "challenge_mode" preference on each
 * press and pass control to a per-mode handler. Free mode saves the counter as the int "ai_car",
 * while the two cone modes save "Easy" or "Hard" under "Level". Start seeds "ai_car" with 1 to
 * match the counter's starting value, but leaves the text as it is.
 */
using UnityEngine;
using UnityEngine.UI;

public class AI_cars : MonoBehaviour {

	/// <summary>
	/// Every handler writes to this label, so it must be set before any arrow is pressed.
	/// </summary>
	public Text text;

	/// <summary>
	/// Shared by every mode: free mode steps it through 1..3, the level modes through 1..2, and
	/// switching mode keeps the current value; a level right arrow brings a 3 back to 2.
	/// </summary>
	int counter = 1;
	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt("ai_car",1);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	
	public void leftArrow() {
		// The mode is read again on every press, so a change takes effect at once. Any other
		// value, including an unset key (read as an empty string), leaves the counter and text
		// untouched.
		if (PlayerPrefs.GetString("challenge_mode").Equals("free_mode")) {
			LeftArrow_FreeMode();
		} else if (PlayerPrefs.GetString("challenge_mode").Equals("hit_cones_alone")) {
			LeftArrow_Hitconesalone();
		} else if (PlayerPrefs.GetString("challenge_mode").Equals("hit_cones_enemy")) {
			LeftArrow_Hitconesenemies();
		}	
	}
	
	public void rightArrow() {
		if (PlayerPrefs.GetString("challenge_mode").Equals("free_mode")) {
			RightArrow_FreeMode();
		} else if (PlayerPrefs.GetString("challenge_mode").Equals("hit_cones_alone")) {
			RightArrow_Hitconesalone();
		} else if (PlayerPrefs.GetString("challenge_mode").Equals("hit_cones_enemy")) {
			RightArrow_Hitconesenemies();
		}	
	}



	public void RightArrow_FreeMode() {
			// Clamps at 3, so a press at 3 only rewrites "3" and ai_car.
			if (counter < 3) {
				counter = counter + 1;
			}
			
			if (counter == 1) {
				text.text = "1" ;
				PlayerPrefs.SetInt("ai_car",1);		
			}
			if (counter == 2) {
				text.text = "2";
				PlayerPrefs.SetInt("ai_car",2);
			}
			if (counter == 3) {
				text.text = "3";
				PlayerPrefs.SetInt("ai_car",3);
			}
	
	}

	public void RightArrow_Hitconesalone() {
		if (counter < 2) {
			counter = counter + 1;
		} else {
			counter = 2;
		}
		
		if (counter == 1) {
			text.text = "Easy" ;
			PlayerPrefs.SetString("Level","Easy");
		}
		if (counter == 2) {
			text.text = "Hard" ;
			PlayerPrefs.SetString("Level","Hard");
		}
	}

	public void RightArrow_Hitconesenemies() {
		if (counter < 2) {
			counter = counter + 1;
		} else {
			counter = 2;
		}
		
		if (counter == 1) {
			text.text = "Easy" ;
			PlayerPrefs.SetString("Level","Easy");
		}
		if (counter == 2) {
			text.text = "Hard" ;
			PlayerPrefs.SetString("Level","Hard");
		}		
	}

	/// <summary>
	/// Steps and saves exactly like the cone-mode right handlers.
	/// </summary>
	public void RightArrow_tracks() {
		if (counter < 2) {
			counter = counter + 1;
		} else {
			counter = 2;
		}
		
		if (counter == 1) {
			text.text = "Easy" ;
			PlayerPrefs.SetString("Level","Easy");
		}
		if (counter == 2) {
			text.text = "Hard" ;
			PlayerPrefs.SetString("Level","Hard");
		}
	}
	
	public void LeftArrow_FreeMode() {
		// Stops at 1; no handler ever takes the counter below it.
		if (counter > 1) {
			counter = counter - 1;
		}
		
		if (counter == 1) {
			text.text = "1" ;
			PlayerPrefs.SetInt("ai_car",1);
		}
		if (counter == 2) {
			text.text = "2" ;
			PlayerPrefs.SetInt("ai_car",2);
		}
		if (counter == 3) {
			text.text = "3";
			PlayerPrefs.SetInt("ai_car",3);
		}		
	}

	//Level "Easy" "Hard"
	public void LeftArrow_Hitconesalone() {
		// Steps down by one, so a 3 kept from free mode becomes 2 and shows "Hard". At 1 it stays
		// there and rewrites "Easy".
		if (counter > 1) {
			counter = counter - 1;
		}
		
		if (counter == 1) {
			text.text = "Easy" ;
			PlayerPrefs.SetString("Level","Easy");
		}
		if (counter == 2) {
			text.text = "Hard" ;
			PlayerPrefs.SetString("Level","Hard");
		}
	}

	public void LeftArrow_Hitconesenemies() {
		if (counter > 1) {
			counter = counter - 1;
		}
		
		if (counter == 1) {
			text.text = "Easy";
			PlayerPrefs.SetString("Level","Easy");
		}
		if (counter == 2) {
			text.text = "Hard";
			PlayerPrefs.SetString("Level","Hard");
		}
	}
	public void LeftArrow_tracks() {
		if (counter > 1) {
			counter = counter - 1;
		}
		
		if (counter == 1) {
			text.text = "Easy" ;
			PlayerPrefs.SetString("Level","Easy");
		}
		if (counter == 2) {
			text.text = "Hard" ;
			PlayerPrefs.SetString("Level","Hard");
		}
	}
}
