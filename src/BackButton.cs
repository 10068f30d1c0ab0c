/*
 * Plays the canvas audio, then shows the main menu object and hides the shop object.
 */
using UnityEngine;

public class BackButton : MonoBehaviour {
	public GameObject shop;
	public GameObject mainMenu;

	public void Start(){
	}

	public void backButton(){
		GameObject.Find ("Canvas").GetComponentInChildren<AudioSource> ().Play ();
		mainMenu.SetActive (true);
		shop.SetActive (false);
	}
}
