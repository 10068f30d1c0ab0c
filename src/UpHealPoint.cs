/*
 * Sells a health upgrade whose level is saved as "CountNowHealPoint", with 50 points per level
 * saved as "MaxHealPoint". reloadDate prices the next level, allows buying only with enough gold
 * and a level below 41, and shows maxSprite at level 41. buyButton buys, then allButton refreshes
 * every shop button.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpHealPoint : BuyItemModel, BuyItemInterface{

	public AllButton allButton;
	public Sprite maxSprite;

	// Use this for initialization
	void Start () {
		canBuy = false;
		costForBuy = 10;
		maxCountBuy = 41;
		text = GameObject.Find ("UpHealPointBuyText");
		textCount = GameObject.Find ("UpHealPointCountText");
		reloadDate ();
	}
	
	// Update is called once per frame
	void Update () {
		if (text.activeSelf && textCount.activeSelf) {
			text.GetComponentInChildren<Text> ().text = costForBuy.ToString ();
			// Shows 50 per level, so level 1 shows 50.
			textCount.GetComponentInChildren<Text> ().text = (countNow * 50).ToString ();
		}
	}

	public void BuyItem(){
		goldNow = PlayerPrefs.GetInt ("gold");
		countNow = PlayerPrefs.GetInt ("CountNowHealPoint");
		// An unsaved level of 0 counts as 1, so the first purchase saves level 2 and 100 heal
		// points.
		if (countNow == 0) {
			countNow = 1;
		}
		countNow ++;
		goldNow -= costForBuy;
		PlayerPrefs.SetInt ("gold", goldNow);
		PlayerPrefs.SetInt ("CountNowHealPoint", countNow);
		PlayerPrefs.SetInt ("MaxHealPoint", countNow * 50);
	}

	public void reloadDate(){
		countNow = PlayerPrefs.GetInt ("CountNowHealPoint");
		if (countNow == 0) {
			countNow = 1;
		}
		goldNow = PlayerPrefs.GetInt ("gold");
		// Price is n*10*(n+5): level 1 costs 60, level 2 costs 140 and level 40 costs 18000.
		costForBuy = countNow*10*(countNow+5);
		if (goldNow >= costForBuy && countNow < maxCountBuy) {
			canBuy = true;
			gameObject.GetComponentInChildren<Button> ().interactable = true;
			gameObject.GetComponentInChildren<Image> ().color = Color.white;
		} else {
			canBuy = false;
			gameObject.GetComponentInChildren<Button> ().interactable = false;
			gameObject.GetComponentInChildren<Image> ().color = Color.gray;
		}
		// The maxed look overrides the affordability branch above and hides both texts.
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
