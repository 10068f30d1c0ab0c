/*
 * Offers a random gold reward once more than 60 minutes have passed since the last claim. The
 * claim time is kept in PlayerPrefs as a day number, an hour and a minute. Start loads the saved
 * time, and each FixedUpdate compares it with the clock to show or hide the panel. UseButton saves
 * the current time as the new claim, adds goldTake to the saved gold and calls reloadDate on each
 * listed button.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GoldFromTime : MonoBehaviour
{
    public int saveNowHours ;
    public int saveNowMinutes ;
    public int saveNowDay;
    public int hours ;
    public int minutes ;
    public int day;
    public int goldTake;
    float minutesSinceClaim;
    bool firstClick;
    public GameObject panel;
    public List<GameObject> allButton;

    public Text textGold;




    void Start()
    {
        // Missing keys read as 0, so on a first run the saved day differs from today, the elapsed
        // time is large and the panel shows.
        hours = PlayerPrefs.GetInt("saveNowHours");
        minutes = PlayerPrefs.GetInt("saveNowMinutes");
        day = PlayerPrefs.GetInt("saveNowDay");
        // Counting days since DateTime.MinValue gives an absolute day number, so two consecutive
        // days differ by 1.
        saveNowDay = (System.DateTime.Now - System.DateTime.MinValue).Days;

    }
    void FixedUpdate()
    {
        saveNowHours = System.DateTime.Now.TimeOfDay.Hours;
        saveNowMinutes = System.DateTime.Now.TimeOfDay.Minutes;
        saveNowDay = (System.DateTime.Now - System.DateTime.MinValue).Days;

        if (day != saveNowDay)
        {
            // Each day between adds 24 hours, for example a claim at 23:30 and now 00:10 the next
            // day gives (0+24-23)*60 + (10-30) = 40 minutes.
            minutesSinceClaim = System.Math.Abs((saveNowHours + (saveNowDay - day) * 24 - hours) * 60 + (saveNowMinutes - minutes));
            // After this the same-day formula is used, so the saved hour moves back by the same
            // days.
            hours -= (saveNowDay - day) * 24;
            day = saveNowDay;
        }
            
        else
        {
            // Abs turns a negative difference into a positive count of minutes.
            minutesSinceClaim = System.Math.Abs((saveNowHours - hours) * 60 + (saveNowMinutes - minutes));
            
        }
        
        
        
        

        // Exactly 60 minutes still hides the panel; it needs 61 or more.
        if (minutesSinceClaim > 60)
        {
            // The amount is rolled only while the panel is hidden, so it stays fixed while the
            // panel is shown. Range(300, 1200) gives 300 to 1199.
            if(panel.activeSelf == false)
            {
                goldTake = UnityEngine.Random.Range(300, 1200);
                textGold.text = goldTake.ToString();
            }
            panel.SetActive(true);
        }
        else
            panel.SetActive(false);
    }

    void SaveDate()
    {
        // Updating the in-memory fields as well as PlayerPrefs makes the next FixedUpdate see 0
        // minutes and hide the panel.
        hours = saveNowHours;
        minutes = saveNowMinutes;
        day = saveNowDay;
        PlayerPrefs.SetInt("saveNowDay", saveNowDay);
        PlayerPrefs.SetInt("saveNowHours", saveNowHours);
        PlayerPrefs.SetInt("saveNowMinutes", saveNowMinutes);
    }

   public void UseButton()
    {
        SaveDate();
        // A missing gold key reads as 0, so the first claim starts from 0 gold.
        int gold = PlayerPrefs.GetInt("gold");
        
        gold+=goldTake ;
        PlayerPrefs.SetInt("gold", gold);

        for (int i = 0; i < allButton.Count; i++)
        {
            allButton[i].GetComponentInChildren<BuyItemInterface>().reloadDate();
        }

    }

    
}
