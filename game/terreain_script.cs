/*
 * Lets a menu step through four terrain choices with left and right arrow buttons. Each step shows
 * the choice's sprite on the main button and saves its name under the "selected_terrain"
 * PlayerPrefs key. counter holds the current choice and is clamped to 1..4, so pressing past
 * either end reselects the same terrain. main_btn hides the track chooser, shows the input options
 * and sets "sound" to 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;



public class terreain_script : MonoBehaviour {
	
	public Sprite one;
	public Sprite two;
	public Sprite three;
	public Sprite four;
	public Button main;
	public GameObject inputOption;
	public GameObject trackChoose;
	/// <summary>
	/// Current choice, kept in 1..4; it starts at 1 to match the "one" saved in Start.
	/// </summary>
	int counter = 1;
	// Use this for initialization
	void Start () {
		
		// Resets the saved choice each time this object starts, so it agrees with counter's
		// starting value.
		PlayerPrefs.SetString("selected_terrain", "one");

	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void leftArrow()
	{
		// At 1 the counter stays put and choice one is written again; e.g. 2 becomes 1 and shows
		// sprite one.
		if(counter>1){counter-=1;}
		if(counter == 1)
		{
			main.image.sprite = one;
			PlayerPrefs.SetString("selected_terrain", "one");
		}
		if(counter == 2)
		{
			main.image.sprite = two;
			PlayerPrefs.SetString("selected_terrain", "two");
		}
		if(counter == 3)
		{
			main.image.sprite = three;
			PlayerPrefs.SetString("selected_terrain", "three");
		}
		if(counter == 4)
		{
			main.image.sprite = four;
			PlayerPrefs.SetString("selected_terrain", "four");
		}
	}
	public void rightArrow()
	{
		// Clamped at 4; e.g. 3 becomes 4, and a further press leaves it at 4.
		if(counter<4){counter+=1;}
		if(counter == 1)
		{
			main.image.sprite = one;
			PlayerPrefs.SetString("selected_terrain", "one");
		}
		if(counter == 2)
		{
			main.image.sprite = two;
			PlayerPrefs.SetString("selected_terrain", "two");
		}

		if(counter == 3)
		{
			main.image.sprite = three;
			PlayerPrefs.SetString("selected_terrain", "three");
		}

		if(counter == 4)
		{
			main.image.sprite = four;
			PlayerPrefs.SetString("selected_terrain", "four");
		}


	}
	public void main_btn()
    {
        PlayerPrefs.SetInt("sound", 1);
        trackChoose.SetActive(false);
        inputOption.SetActive(true);

    }
}
