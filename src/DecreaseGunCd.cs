/*
 * Sells a gun cooldown upgrade whose level is saved as "CountNowGun", with half that level saved
 * as the float "TimeToShotGun". reloadDate prices the next level, allows buying only with enough
 * gold and a level below 21, and shows maxSprite at level 21. buyButton buys, then allButton
 * refreshes every shop button.
 */
using UnityEngine;
using UnityEngine.UI;

public class DecreaseGunCd : BuyItemModel, BuyItemInterface{

	public AllButton allButton;
	public Sprite maxSprite;

	// Use this for initialization
	void Start () {
		canBuy = false;
		costForBuy = 10;
		maxCountBuy = 21;
		text = GameObject.Find ("CoolDownBulletBuyText");
		textCount = GameObject.Find ("CoolDownBulletCountText");
		reloadDate ();
	}
	
	// Update is called once per frame
	void Update () {
		if (text.activeSelf && textCount.activeSelf) {
			text.GetComponentInChildren<Text> ().text = costForBuy.ToString ();
			// Shows 10.5 minus half the level: level 1 shows 10 and level 2 shows 9.5.
			textCount.GetComponentInChildren<Text> ().text = (10.5f - 0.5f * countNow).ToString ();
		}
	}

	public void BuyItem(){
		goldNow = PlayerPrefs.GetInt ("gold");
		countNow = PlayerPrefs.GetInt ("CountNowGun");
		if (countNow == 0) {
			countNow = 1;
		}
		countNow ++;
		goldNow -= costForBuy;
		PlayerPrefs.SetInt ("gold", goldNow);
		PlayerPrefs.SetInt ("CountNowGun", countNow);
		// The first purchase saves level 2 and therefore an interval of 1.0.
		float timeToShot = countNow*0.5f;
		PlayerPrefs.SetFloat ("TimeToShotGun", timeToShot);
	}

	public void reloadDate(){
		countNow = PlayerPrefs.GetInt ("CountNowGun");
		if (countNow == 0) {
			countNow = 1;
		}
		goldNow = PlayerPrefs.GetInt ("gold");
		// Price is (10+5n)*n*2: level 1 costs 30, level 2 costs 80 and level 20 costs 4400.
		costForBuy = (10+countNow*5)*countNow*2;
		Debug.Log (countNow);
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
