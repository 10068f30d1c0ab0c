/*
 * Switches the main menu to its other panels and starts or quits the game, playing the Canvas
 * click sound on each button. On start it restores normal time speed. On the first launch only, it
 * opens the tutorial instead of the menu and records that in PlayerPrefs.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {

	public GameObject shop;
	public GameObject mainMenu;
	public GameObject tutorial;
	public GameObject startLevel;
	public ChangeSprite changeSprite;
	public GameObject achievementPanel;
	
	int firsttuturial;

	// Use this for initialization
	void Start () {

		mainMenu = GameObject.Find ("MainMenu");
		// Pause sets timeScale to 0 on pause and game over, and the value carries over when a new
		// scene loads.
		Time.timeScale = 1;
		firsttuturial = PlayerPrefs.GetInt ("firstTutorial");
		firstTutorial ();
		Debug.Log (firsttuturial);
	}


	public void StartGame(){
		GameObject.Find ("Canvas").GetComponentInChildren<AudioSource> ().Play ();
		// Stores level 1 and loads scene 1 directly, unlike ChoseLevel.startLevel, which loads
		// scene 5.
		PlayerPrefs.SetInt ("GameLevel", 1);
		Application.LoadLevel (1);
	}

	public void firstTutorial(){
		// A missing key reads as 0, which means the tutorial was never shown. Storing 1 makes
		// later launches open the menu instead.
		if(firsttuturial == 0)
		{
			mainMenu.SetActive (false);

			tutorial.SetActive (true);
			firsttuturial = 1; 
			PlayerPrefs.SetInt("firstTutorial",firsttuturial);

		}else {
			tutorial.SetActive (false);
			mainMenu.SetActive (true);
		}
	}

	public void Shop(){
		GameObject.Find ("Canvas").GetComponentInChildren<AudioSource> ().Play ();
		shop.SetActive (true);
		mainMenu.SetActive (false);
	}

	public void Tutorial(){
		GameObject.Find ("Canvas").GetComponentInChildren<AudioSource> ().Play ();
		tutorial.SetActive (true);
		changeSprite.conf ();
		mainMenu.SetActive (false);
	}

	public void StartLevel(){
		GameObject.Find ("Canvas").GetComponentInChildren<AudioSource> ().Play ();
		startLevel.SetActive (true);
		mainMenu.SetActive (false);
	}

	public void Achievement(){
		GameObject.Find ("Canvas").GetComponentInChildren<AudioSource> ().Play ();
		achievementPanel.SetActive (true);
		mainMenu.SetActive (false);
	}

	public void ExitGame(){
		GameObject.Find ("Canvas").GetComponentInChildren<AudioSource> ().Play ();
		Application.Quit();
	}
}
