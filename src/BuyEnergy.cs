/*
 * Shop button that sells one "EnergyPointTower" point per purchase at a fixed 30 gold, with no
 * purchase limit. reloadDate sets canBuy and the button look from the saved gold. buyButton buys
 * only when canBuy is set, and allButton.Reload then re-checks all buttons.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuyEnergy : BuyItemModel, BuyItemInterface{

	public AllButton allButton;
	/// <summary>
	/// Cached point count shown by Update; it is refreshed only in Start and BuyItem.
	/// </summary>
	private int energyPointTower;

	// Use this for initialization
	void Start () {
		canBuy = false;
		costForBuy = 30;
		text = GameObject.Find ("EnergyBuyText");
		textCount = GameObject.Find ("EnergyCountText");
		energyPointTower = PlayerPrefs.GetInt ("EnergyPointTower");
		reloadDate ();
	}
	
	// Update is called once per frame
	void Update () {
		text.GetComponentInChildren<Text> ().text = costForBuy.ToString();
		textCount.GetComponentInChildren<Text> ().text = energyPointTower.ToString();
	}

	/// <summary>
	/// Deducts 30 gold and adds one point; for example, 45 gold and 2 points become 15 gold and 3
	/// points.
	/// </summary>
	public void BuyItem(){
		goldNow = PlayerPrefs.GetInt ("gold");
		goldNow = goldNow - costForBuy;
		PlayerPrefs.SetInt ("gold", goldNow);
		energyPointTower = PlayerPrefs.GetInt ("EnergyPointTower");
		energyPointTower++;
		PlayerPrefs.SetInt ("EnergyPointTower", energyPointTower);
	}

	public void reloadDate(){
		goldNow = PlayerPrefs.GetInt ("gold");
		// Gold must reach 30; less leaves the button grey.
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
		if (canBuy) {
			BuyItem ();
			allButton.Reload ();
		}
	}
}
