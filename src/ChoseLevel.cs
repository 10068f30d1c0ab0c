/*
 * Drives the level-select page. ChangePage moves the page index, ReloadImage picks the page's
 * picture and sets canClickButton from the saved scores, ReloadButton greys out the arrows at the
 * ends, and canClickButtonNow applies the flag to the play button, so these run in that order.
 * Page n opens only when the overall MaxScore is at least n times 10000. Each level's own best
 * score then chooses among the open, silver and gold pictures. startLevel stores the chosen level
 * and loads another scene.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class ChoseLevel : MonoBehaviour {

	public int countPage;
	public int maxScoreNow;
	public GameObject leftButton;
	public GameObject rightButton;
	public Text maxScoreText;
	public List<Sprite> closeLevel;
	public List<Sprite> openLevel;
	public List<Sprite> silverLevel;
	public List<Sprite> goldLevel;

	public int maxScoreForlevelPlant;
	public int maxScoreForlevelForrest;
	public int maxScoreForlevelSnow;
	public int maxScoreForlevelHell;
	bool canClickButton;

	// Use this for initialization
	void Start () {
		countPage = 0;
		ChangePage (countPage);
			maxScoreNow = PlayerPrefs.GetInt("MaxScore");
		maxScoreText.text = maxScoreNow.ToString();

		maxScoreForlevelPlant = PlayerPrefs.GetInt ("maxScoreForlevelPlant");
		maxScoreForlevelForrest = PlayerPrefs.GetInt ("maxScoreForlevelForrest");
		maxScoreForlevelSnow = PlayerPrefs.GetInt ("maxScoreForlevelSnow");
		maxScoreForlevelHell = PlayerPrefs.GetInt ("maxScoreForlevelHell");
		// Runs again because the ChangePage call above drew the page while the level score fields
		// were still zero.
		ReloadImage ();
	}

	public void ChangePage(int count){
		countPage = countPage + count;
		ReloadImage ();
		ReloadButton ();
		canClickButtonNow ();
		maxScoreText.text = maxScoreNow.ToString();
	}

	public void ReloadButton(){
		// The page range is 0 to openLevel.Count - 1. Each end branch sets only the arrow on its
		// own side, while the middle branch enables both.
		if(countPage == 0){
			leftButton.GetComponentInChildren<Button>().interactable = false;
			leftButton.GetComponentInChildren<Image> ().color = Color.grey;
		} else if(countPage < openLevel.Count - 1){
			leftButton.GetComponentInChildren<Button>().interactable = true;
			leftButton.GetComponentInChildren<Image> ().color = Color.white;
			rightButton.GetComponentInChildren<Button>().interactable = true;
			rightButton.GetComponentInChildren<Image> ().color = Color.white;


		} else if( countPage == openLevel.Count-1 ){
			rightButton.GetComponentInChildren<Button>().interactable = false;
			rightButton.GetComponentInChildren<Image> ().color = Color.grey;
		}
	}

	public void startLevel(){
		GameObject.Find ("Canvas").GetComponentInChildren<AudioSource> ().Play ();
	
		// Pages count from 0 and levels from 1, so page 2 stores GameLevel 3. DownLoad reads this
		// key to choose the scene it loads asynchronously.
		PlayerPrefs.SetInt ("GameLevel", countPage+1);
		Application.LoadLevel(5);
	}

	public void ReloadImage(){

			switch(countPage){
			case 0:
				if(maxScoreForlevelPlant > 10000){
					gameObject.GetComponentInChildren<Image> ().sprite = goldLevel [0];
				} else if(maxScoreForlevelPlant > 5000 && maxScoreForlevelPlant < 10000){
					gameObject.GetComponentInChildren<Image> ().sprite = silverLevel [0];
				} else {
					gameObject.GetComponentInChildren<Image> ().sprite = openLevel [0];
				}
				canClickButton = true;
				break;
			case 1:
				// Locked pages show closeLevel at index page - 1. With MaxScore 15000, page 1
				// opens, but page 2 needs 20000, so it shows closeLevel[1] and disables the play
				// button.
				if(maxScoreNow >=10000){
					// Page 1 is graded by the Snow score and page 2 by the Forrest score. Here,
					// above 20000 gives gold and between 15000 and 20000 gives silver.
					if(maxScoreForlevelSnow > 20000){
						gameObject.GetComponentInChildren<Image> ().sprite = goldLevel [1];
					} else if(maxScoreForlevelSnow > 15000 && maxScoreForlevelSnow < 20000){
						gameObject.GetComponentInChildren<Image> ().sprite = silverLevel [1];
					} else {
						gameObject.GetComponentInChildren<Image> ().sprite = openLevel [1];
					}
					canClickButton = true;
				}
				else{
		
					gameObject.GetComponentInChildren<Image> ().sprite = closeLevel [0];
					canClickButton = false;
				}
				break;
			case 2:
				if(maxScoreNow >=20000){
					if(maxScoreForlevelForrest > 25000){
						gameObject.GetComponentInChildren<Image> ().sprite = goldLevel [2];
					} else if(maxScoreForlevelForrest>20000 && maxScoreForlevelForrest < 25000){
						gameObject.GetComponentInChildren<Image> ().sprite = silverLevel [2];
					} else {
						gameObject.GetComponentInChildren<Image> ().sprite = openLevel [2];
					}
					canClickButton = true;
				}
				else{
					gameObject.GetComponentInChildren<Image> ().sprite = closeLevel [1];
					canClickButton = false;
				}
				break;
			case 3:
				if(maxScoreNow >=30000){
					if(maxScoreForlevelHell > 35000){
						gameObject.GetComponentInChildren<Image> ().sprite = goldLevel [3];
					}else if(maxScoreForlevelHell > 25000 && maxScoreForlevelHell < 35000){
						gameObject.GetComponentInChildren<Image> ().sprite = silverLevel [3];
					} else {
						gameObject.GetComponentInChildren<Image> ().sprite = openLevel [3];
					}
					canClickButton = true;
				}
				else {
					gameObject.GetComponentInChildren<Image> ().sprite = closeLevel [2];
					canClickButton = false;
				}
				break;
			}
		
	}

	public void canClickButtonNow(){
		if(canClickButton){
			gameObject.GetComponentInChildren<Button>().interactable = true;
		}else{
			gameObject.GetComponentInChildren<Button>().interactable = false;
		}
	}

}
