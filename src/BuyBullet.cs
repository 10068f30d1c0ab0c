/*
 * Shop button that sells 10 units of the "Chest" value for a fixed 5 gold. reloadDate enables or
 * greys the button from the saved gold. buyButton buys only when that last check passed, and
 * allButton.Reload then re-checks every shop button against the lower gold.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuyBullet : BuyItemModel, BuyItemInterface{

	public AllButton allButton;
	/// <summary>
	/// Cached copy of "Chest" for display; it is read in Start and refreshed in BuyItem.
	/// </summary>
	private int bullet;

	// Use this for initialization
	void Start () {
		canBuy = false;
		costForBuy = 5;
		text = GameObject.Find ("BulletBuyText");
		textCount = GameObject.Find ("BulletCountText");
		bullet = PlayerPrefs.GetInt ("Chest");
		reloadDate ();
	}
	
	// Update is called once per frame
	void Update () {
		text.GetComponentInChildren<Text> ().text = costForBuy.ToString();
		textCount.GetComponentInChildren<Text> ().text = bullet.ToString();
	}

	/// <summary>
	/// Spends gold without a check of its own; buyButton guards it with canBuy.
	/// </summary>
	public void BuyItem(){
		goldNow = PlayerPrefs.GetInt ("gold");
		goldNow = goldNow - costForBuy;
		PlayerPrefs.SetInt ("gold", goldNow);
		bullet = PlayerPrefs.GetInt ("Chest");
		bullet += 10; 
		PlayerPrefs.SetInt ("Chest", bullet);
	}

	public void reloadDate(){
		goldNow = PlayerPrefs.GetInt ("gold");
		if (goldNow >= costForBuy) {
			canBuy = true;
			gameObject.GetComponentInChildren<Button> ().interactable = true;
			gameObject.GetComponentInChildren<Image> ().color = Color.white;
		} else {
			canBuy = false;
			gameObject.GetComponentInChildren<Button> ().interactable = false;
			gameObject.GetComponentInChildren<Image> ().color = Color.gray;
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
