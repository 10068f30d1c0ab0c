/*
 * Handlers for a left arrow. Each plays the Canvas click sound, then calls ChangePage(-1) on the
 * ChangeSprite, ChoseLevel or AchievementManager found under changeSprite.
 */
using UnityEngine;

public class LeftButton : MonoBehaviour {

	public GameObject changeSprite;

	public void clickButton(){
		GameObject.Find ("Canvas").GetComponentInChildren<AudioSource> ().Play ();
		changeSprite.GetComponentInChildren<ChangeSprite> ().ChangePage (-1);
	}

	public void clickButtonStartLevel(){
		GameObject.Find ("Canvas").GetComponentInChildren<AudioSource> ().Play ();
		changeSprite.GetComponentInChildren<ChoseLevel> ().ChangePage (-1);
	}

	public void clickAchievementButton(){
		GameObject.Find ("Canvas").GetComponentInChildren<AudioSource> ().Play ();
		changeSprite.GetComponentInChildren<AchievementManager> ().ChangePage (-1);
	}
}
