/*
 * Pages a tutorial view forward and back. ChangePage shifts the page index by the given delta and
 * plays the Animator state for pages 0 to 4. Reload then greys out whichever arrow would leave the
 * range, which ends at allSprite.Count - 1; the list is used only for its length.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class ChangeSprite : MonoBehaviour {

	public List<Sprite> allSprite;
	public int countPage;
	public GameObject leftButton;
	public GameObject rightButton;

	// Use this for initialization
	void Start () {
		conf ();
		leftButton = GameObject.Find ("LeftButton");
		rightButton = GameObject.Find ("RightButton");
	}

	/// <summary>
	/// Resets to page 0. MainMenu.Tutorial calls this each time the tutorial opens.
	/// </summary>
	public void conf(){
		countPage = 0;
		ChangePage (countPage);
	}

	public void ChangePage(int count){
		countPage = countPage + count;
		switch(countPage){
		case 0:
			gameObject.GetComponentInChildren<Animator> ().Play ("Anim");
			break;
		case 1:
			gameObject.GetComponentInChildren<Animator> ().Play ("2");
			break;
		case 2:
			gameObject.GetComponentInChildren<Animator> ().Play ("3");
			break;
		case 3:
			gameObject.GetComponentInChildren<Animator> ().Play ("4");
			break;
		case 4:
			gameObject.GetComponentInChildren<Animator> ().Play ("5");
			break;
		}
		Reload ();
	}

	public void Reload(){
		// With 5 sprites, page 0 disables left, pages 1 to 3 enable both, and page 4 disables
		// right. A page outside 0 to 4 matches no branch and leaves both buttons as they were.
		if(countPage == 0){
			leftButton.GetComponentInChildren<Button>().interactable = false;
			leftButton.GetComponentInChildren<Image> ().color = Color.grey;
			rightButton.GetComponentInChildren<Button>().interactable = true;
			rightButton.GetComponentInChildren<Image> ().color = Color.white;
		} else if(countPage < allSprite.Count - 1){
			leftButton.GetComponentInChildren<Button>().interactable = true;
			leftButton.GetComponentInChildren<Image> ().color = Color.white;
			rightButton.GetComponentInChildren<Button>().interactable = true;
			rightButton.GetComponentInChildren<Image> ().color = Color.white;
		} else if(countPage == allSprite.Count - 1){
			rightButton.GetComponentInChildren<Button>().interactable = false;
			rightButton.GetComponentInChildren<Image> ().color = Color.grey;
			leftButton.GetComponentInChildren<Button>().interactable = true;
			leftButton.GetComponentInChildren<Image> ().color = Color.white;
		}
	}
}
