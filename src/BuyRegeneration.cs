/*
 * Sells a regeneration upgrade whose level is saved as "CountNowRegeneration" and copied to
 * "Regeneration". reloadDate prices the next level, allows buying only with enough gold and a
 * level below 41, and shows maxSprite at level 41. buyButton buys, then allButton refreshes every
 * shop button.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuyRegeneration : BuyItemModel, BuyItemInterface{

	public AllButton allButton;
	public Sprite maxSprite;

	// Use this for initialization
	void Start () {
		canBuy = false;
		costForBuy = 10;
		maxCountBuy = 41;
		text = GameObject.Find ("RegenerationBuyText");
		textCount = GameObject.Find ("RegenerationCountText");
		reloadDate ();
	}
	
	// Update is called once per frame
	void Update () {
		if (text.activeSelf && textCount.activeSelf) {
			text.GetComponentInChildren<Text> ().text = costForBuy.ToString ();
			// Shows 0.1 for each level above 1, so level 1 shows 0.
			textCount.GetComponentInChildren<Text> ().text = (0.1 * countNow - 0.1).ToString ();
		}
	}

	public void BuyItem(){
		goldNow = PlayerPrefs.GetInt ("gold");
		countNow = PlayerPrefs.GetInt ("CountNowRegeneration");
		// An unsaved level reads as 0 and counts as level 1, so the first purchase saves 2.
		if (countNow == 0) {
			countNow = 1;
		}
		countNow ++;
		goldNow -= costForBuy;
		PlayerPrefs.SetInt ("gold", goldNow);
		PlayerPrefs.SetInt ("CountNowRegeneration", countNow);
		PlayerPrefs.SetInt ("Regeneration", countNow);
	}

	public void reloadDate(){
		countNow = PlayerPrefs.GetInt ("CountNowRegeneration");
		if (countNow == 0) {
			countNow = 1;
		}
		goldNow = PlayerPrefs.GetInt ("gold");
		// Price is n*n*10: level 1 costs 10, level 2 costs 40 and level 40 costs 16000.
		costForBuy = countNow*10*countNow;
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
		if (canBuy) {
			BuyItem ();
			allButton.Reload ();
		}
	}
}
