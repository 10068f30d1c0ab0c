/*
 * Handles pause, game over and leaving a level. pauseButton toggles between paused and running: it
 * freezes time, disables the gun and ability buttons and sets ToutchManager's pause flag.
 * GameOverNow freezes time, disables this pause button and counts a castle loss. Both show the
 * Tower's max score on the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class Pause : MonoBehaviour {

	public GameObject pausePanel;
	public GameObject buttonGun;
	public GameObject buttonAbility;
	public GameObject backGround;
	public GameObject backGroundBoy;
	public GameObject mainCamera;
	public GameObject maxScore;
	public Sprite pauseSprite;
	public Sprite gameOverSprite;
	public Sprite pauseSpriteBoy;
	public Sprite gameOverSpriteBoy;
	public bool pause;

	bool dieCastle;
	bool isShow;
	bool play;

	public int levelNow;


	// Use this for initialization
	void Start () {
		mainCamera = GameObject.Find ("Main Camera");
		// Resets time speed in case the previous scene ended paused or on game over.
		Time.timeScale = 1;

		levelNow = PlayerPrefs.GetInt ("GameLevel");
	
		dieCastle = false;
	}
	

	public void pauseButton(){
		if(!pause){
			gameObject.GetComponentInChildren<AudioSource>().Play ();
			pausePanel.SetActive (true);
			backGround.GetComponentInChildren<Image>().sprite = pauseSprite;
			backGroundBoy.GetComponentInChildren<Image>().sprite = pauseSpriteBoy;
			buttonGun.GetComponentInChildren<Button>().interactable=false;
			buttonAbility.GetComponentInChildren<Button>().interactable=false;
			Time.timeScale = 0;
			pause = true;
			mainCamera.GetComponentInChildren<ToutchManager>().pause = pause;
			maxScore.GetComponentInChildren<Text>().text = GameObject.Find("Tower").GetComponentInChildren<Tower>().maxScore.ToString();
		} else {
			gameObject.GetComponentInChildren<AudioSource>().Play ();
			pausePanel.SetActive(false);
			buttonGun.GetComponentInChildren<Button>().interactable=true;
			buttonAbility.GetComponentInChildren<Button>().interactable=true;
			pause = false;
			mainCamera.GetComponentInChildren<ToutchManager>().pause = pause;
			Time.timeScale = 1;
		}

	}

	public void GameOverNow(){
		deadTower ();
		play = true;
		mainCamera.GetComponentInChildren<ToutchManager>().pause = true;
		// Hiding and disabling this object's own image and button keeps pauseButton from being
		// pressed to resume after game over.
		gameObject.GetComponentInChildren<Image>().enabled =false;
		// audio plays only once play is set, which the line above does, and it does not restart a
		// Tower sound that is already playing.
		audio ();
		backGround.GetComponentInChildren<Image>().sprite = gameOverSprite;
		backGroundBoy.GetComponentInChildren<Image>().sprite = gameOverSpriteBoy;
		gameObject.GetComponentInChildren<Button>().interactable=false;

		maxScore.GetComponentInChildren<Text>().text = GameObject.Find("Tower").GetComponentInChildren<Tower>().maxScore.ToString();
		Time.timeScale = 0;
	}

	void audio(){
		if(play){
			if(!GameObject.Find("Tower").GetComponentInChildren<AudioSource>().isPlaying){
				GameObject.Find("Tower").GetComponentInChildren<AudioSource>().Play ();
			}

		}

	}
	
	public void Restart(){
		gameObject.GetComponentInChildren<AudioSource>().Play ();
			// GameLevel is left unchanged, so anything that reads that key, such as Start here and
			// DownLoad, gets the same level again.
			Application.LoadLevel(5);
	}
	
	public void MainMenu(){
		gameObject.GetComponentInChildren<AudioSource>().Play ();
		// Takes the same path as Restart but with GameLevel set to 6, so DownLoad would pick scene
		// index 6.
		PlayerPrefs.SetInt ("GameLevel", 6);
		Application.LoadLevel (5); 
	}

	public void deadTower(){
		// dieCastle limits the castle-kill count to one per scene load, even if GameOverNow runs
		// again.
		if(!dieCastle){
			dieCastle = true;
			GameObject.Find("Tower").GetComponentInChildren<AchievementScript>().addCountCastleKill(1);
		}
	}

}
