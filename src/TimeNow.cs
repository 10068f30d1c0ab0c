using UnityEngine;
using System;
using UnityEngine.UI;
using System.Collections.Generic;

public class TimeNow : MonoBehaviour {

	public int saveNowHours;
	public int saveNowMinutes;
	public int saveNowDay;

	public int hours;
	public int minutes;
	public int day;

	float minutesSinceClaim;
	public Sprite takeMoney;
	public Sprite take5xMoney;
	public Image moneyButton;
	public GameObject buttonTime;
	public List<GameObject> allButton;
	public int countToPutButton;

	// Use this for initialization
	void Start () {
		hours = PlayerPrefs.GetInt("saveNowHours");
		minutes = PlayerPrefs.GetInt ("saveNowMinutes");
		day = PlayerPrefs.GetInt ("saveNowDay");
		saveNowDay = (System.DateTime.Now - System.DateTime.MinValue).Days;
		buttonTime.GetComponentInChildren<Button>().interactable = true;

		countToPutButton = PlayerPrefs.GetInt ("countToPutButton");
		if  (countToPutButton == 3){
			moneyButton.sprite = take5xMoney;
		}else{
			moneyButton.sprite = takeMoney;
		}

	}
	

	void FixedUpdate(){
		saveNowHours = System.DateTime.Now.TimeOfDay.Hours;
		saveNowMinutes = System.DateTime.Now.TimeOfDay.Minutes;
		saveNowDay = (System.DateTime.Now - System.DateTime.MinValue).Days;
		if(day!=saveNowDay){
			// Minutes since the last claim; the day is counted from the start of the calendar, so
			// each day between adds 24 hours: saved 23:30 and now 00:45 the next day gives
			// (0+24-23)*60+15 = 75.
			minutesSinceClaim = Math.Abs((saveNowHours+(saveNowDay-day)*24 - hours)*60 + (saveNowMinutes - minutes));
			// The new day is kept only in memory, with the saved hour moved back by the same days;
			// it is saved only by SaveDate.
			hours -= (saveNowDay-day)*24;
			day = saveNowDay;
		}
		else{
			minutesSinceClaim = Math.Abs((saveNowHours - hours)*60 + (saveNowMinutes - minutes));
		}

		Debug.Log (minutesSinceClaim);
		// The button is enabled only after 60 minutes and once an ad is loaded.
		if(minutesSinceClaim < 60 || !Ads.isLoaded()){
			buttonTime.GetComponentInChildren<Button>().interactable = false;
			buttonTime.GetComponentInChildren<Image>().color = Color.gray;
		} else {
			buttonTime.GetComponentInChildren<Button>().interactable = true;
			buttonTime.GetComponentInChildren<Image>().color = Color.white;
		}
	}

	void SaveDate(){
		hours = saveNowHours;
		minutes = saveNowMinutes;
		day = saveNowDay;
		PlayerPrefs.SetInt("saveNowDay",saveNowDay);
		PlayerPrefs.SetInt("saveNowHours",saveNowHours);
		PlayerPrefs.SetInt("saveNowMinutes",saveNowMinutes);
	}

	/// <summary>
	/// Every fourth claim gives 2500 gold and the others give 1000. The counter returns to 0 after
	/// the fourth claim.
	/// </summary>
	public void UseButton(){
		SaveDate ();

		int countMoney = PlayerPrefs.GetInt ("gold");

		countToPutButton ++;
		PlayerPrefs.SetInt ("countToPutButton", countToPutButton);

		// The 5x sprite shows when the counter is 3, meaning the next claim pays the larger
		// amount.
		if (countToPutButton == 3) {
			moneyButton.sprite = take5xMoney;
		} else {
			moneyButton.sprite = takeMoney;
		}

		if (countToPutButton == 4 ) {
			countMoney += 2500;
			countToPutButton= 0;
			PlayerPrefs.SetInt ("countToPutButton", countToPutButton);
		} else {
			countMoney += 1000;
		}

		PlayerPrefs.SetInt("gold", countMoney);

		for (int i = 0; i < allButton.Count; i++) {
			allButton [i].GetComponentInChildren<BuyItemInterface>().reloadDate();
		}

		Ads.show ();
	}


}
