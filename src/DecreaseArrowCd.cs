/*
 * Sells an arrow cooldown upgrade whose level is saved as "CountNowArrow" and copied to
 * "TimeToShowArrow". reloadDate prices the next level, allows buying only with enough gold and a
 * level below 11, and shows maxSprite at level 11. buyButton buys, then allButton refreshes every
 * shop button.
 */
using UnityEngine;
using UnityEngine.UI;

public class DecreaseArrowCd : BuyItemModel, BuyItemInterface{

	public AllButton allButton;
	public Sprite maxSprite;

	// Use this for initialization
	void Start () {
		canBuy = false;
		costForBuy = 10;
		maxCountBuy = 11;
		text = GameObject.Find ("CoolDownArrowBuyText");
		textCount = GameObject.Find ("CoolDownArrowCountText");
		reloadDate ();
	}
	
	// Update is called once per frame
	void Update () {
		if (text.activeSelf && textCount.activeSelf) {
			text.GetComponentInChildren<Text> ().text = costForBuy.ToString ();
			// Purchases left: 11 minus the level, so level 1 shows 10.
			textCount.GetComponentInChildren<Text> ().text = (maxCountBuy-countNow).ToString ();
		}
	}

	public void BuyItem(){
		goldNow = PlayerPrefs.GetInt ("gold");
		countNow = PlayerPrefs.GetInt ("CountNowArrow");
		// An unsaved level reads as 0 and counts as level 1, so the first purchase saves 2.
		if (countNow == 0) {
			countNow = 1;
		}
		countNow ++;
		goldNow -= costForBuy;
		PlayerPrefs.SetInt ("gold", goldNow);
		PlayerPrefs.SetInt ("CountNowArrow", countNow);
		PlayerPrefs.SetInt ("TimeToShowArrow", countNow);
	}

	public void reloadDate(){
		countNow = PlayerPrefs.GetInt ("CountNowArrow");
		if (countNow == 0) {
			countNow = 1;
		}
		goldNow = PlayerPrefs.GetInt ("gold");
		// Price is (10+5n)*n*5: level 1 costs 75 and level 10 costs 3000.
		costForBuy = (10+5*countNow)*countNow*5;
		if (goldNow >= costForBuy && countNow < maxCountBuy) {
			canBuy = true;
			gameObject.GetComponentInChildren<Button> ().interactable = true;
			gameObject.GetComponentInChildren<Image> ().color = Color.white;
		} else {
			canBuy = false;
			gameObject.GetComponentInChildren<Button> ().interactable = false;
			gameObject.GetComponentInChildren<Image> ().color = Color.gray;
		}
		// Runs after the affordability branch so the maxed look wins. Hiding both texts also stops
		// Update writing them.
		if (countNow == maxCountBuy) {
			gameObject.GetComponentInChildren<Image> ().sprite = maxSprite;
			gameObject.GetComponentInChildren<Button> ().interactable = false;
			gameObject.GetComponentInChildren<Image> ().color = Color.white;
			text.SetActive (false);
			textCount.SetActive (false);
		}
	}

	public void buyButton(){
		GameObject.Find ("Canvas").GetComponentInChildren<AudioSource> ().Play ();
		goldNow = PlayerPrefs.GetInt ("gold");
		if (canBuy == true) {
			BuyItem ();
			allButton.Reload ();
		}
	}
}
