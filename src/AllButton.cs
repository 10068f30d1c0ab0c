/*
 * Calls reloadDate on the interface component of every listed object, so each shop button
 * re-checks gold.
 */
using System.Collections.Generic;
using UnityEngine;

public class AllButton : MonoBehaviour {
	public List<GameObject> allButton;

	public void Reload(){
		for (int i = 0; i < allButton.Count; i++) {
			allButton[i].GetComponentInChildren<BuyItemInterface> ().reloadDate ();
		}
	}
}
