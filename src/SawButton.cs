/*
 * On a press, picks an index from 0 to 10 into allWeapon, sets that weapon's start flag and begins
 * a cooldown. Update counts the cooldown down and re-enables the button once it drops below zero.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class SawButton : MonoBehaviour {
    public List<GameObject> allWeapon;
    private GameObject tower;
    public int count;
    private float cooldown;
    public Sprite useSprite;
	// Use this for initialization
	void Start () {
        tower = GameObject.Find("Tower");
        gameObject.GetComponentInChildren<Image>().sprite = useSprite;
        gameObject.GetComponentInChildren<Animator>().Play("Null");
    }
	
	// Update is called once per frame
	void Update () {
        TimeToCooldown();

    }
    public void doIt()
    {
        if (tower.GetComponentInChildren<Tower>().useWeapon && cooldown <=0 && tower.GetComponentInChildren<Tower>().energyPointTower > 0)
        {
            // Integer Random.Range excludes 11, so allWeapon needs at least eleven entries.
            count = Random.Range(0, 11);
            allWeapon[count].GetComponentInChildren<WeaponInterface>().start = true;
            // A missing key reads as 0, which gives 25 seconds; a stored 5 gives 20.
            cooldown = 25-PlayerPrefs.GetInt("CooldownAbility");
            Debug.Log(count);
        }
    }
   public void TimeToCooldown()
    {
        // The countdown pauses while a weapon holds useWeapon false, and the button stays disabled
        // during that time.
        if (tower.GetComponentInChildren<Tower>().useWeapon && cooldown > 0)
        {
            cooldown -= Time.deltaTime;
            gameObject.GetComponentInChildren<Animator>().Play("CoolDown");
            gameObject.GetComponentInChildren<Button>().interactable = false;
        }
        else if (cooldown < 0)
        {
            gameObject.GetComponentInChildren<Animator>().Play("Null");
            gameObject.GetComponentInChildren<Image>().sprite = useSprite;
            gameObject.GetComponentInChildren<Button>().interactable = true;
        }
    }
}
