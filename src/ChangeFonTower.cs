/*
 * Picks the tower sprite from allTowerImage by the fraction of health remaining, with index 0 for
 * full health and higher indices for more damage. Tower calls hpChange whenever health changes.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChangeFonTower : MonoBehaviour
{
    public List<Sprite> allTowerImage;
    int i;
	// Use this for initialization
	void Start ()
	{
	    gameObject.GetComponentInChildren<SpriteRenderer>().sprite = allTowerImage[0];
	}
	

    /// <summary>
    /// Bands are checked from the top down: 30/50 = 0.6 gives index 2, and at 0.1 or below no
    /// branch matches, so the last sprite stays. Six sprites are needed to cover indices 0 to 5.
    /// </summary>
    public void hpChange(float hpNow, float hpMax)
    {
        if (i < allTowerImage.Count)
        {
            if (hpNow/hpMax > 0.85f)
            {
                gameObject.GetComponentInChildren<SpriteRenderer>().sprite = allTowerImage[0];
            }
            else if (hpNow / hpMax > 0.7f)
            {
                gameObject.GetComponentInChildren<SpriteRenderer>().sprite = allTowerImage[1];
            }
            else if (hpNow / hpMax > 0.55f)
            {
                gameObject.GetComponentInChildren<SpriteRenderer>().sprite = allTowerImage[2];
            }
            else if (hpNow / hpMax > 0.4f)
            {
                gameObject.GetComponentInChildren<SpriteRenderer>().sprite = allTowerImage[3];
            }
            else if (hpNow / hpMax > 0.25f)
            {
                gameObject.GetComponentInChildren<SpriteRenderer>().sprite = allTowerImage[4];
            }
            else if (hpNow / hpMax > 0.1f)
            {
                gameObject.GetComponentInChildren<SpriteRenderer>().sprite = allTowerImage[5];
            }
        }
    }
}
