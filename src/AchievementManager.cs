/*
 * Shows one achievement per page on a single Image, where countPage selects one of 17 pages
 * (0–16). Start and ChangePage both run ReloadButton and then ChoseImage, so the arrow buttons and
 * the sprite follow the current page. ChoseImage reads that page's saved counter or best score
 * from PlayerPrefs and asks achievementImage for the sprite of the tier reached. A key that was
 * never saved reads as 0 and so gives tier 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class AchievementManager : MonoBehaviour {
	public Image baseSprite;
	/// <summary>
	/// Current page; only values 0 through 16 have a sprite case and arrow handling.
	/// </summary>
	public int countPage;
	public GameObject leftButton;
	public GameObject rightButton;

	/// <summary>
	/// Supplies the sprite for each achievement and tier index.
	/// </summary>
	public AchievementImage achievementImage;

	// Use this for initialization
	void Start () {
		ReloadButton ();
		ChoseImage ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Moves by count pages, normally -1 or +1 from the arrows. Nothing here clamps the value, so
	/// the range is kept only by ReloadButton disabling the arrow at each end. Example: on page 15,
	/// a count of +1 gives 16, which greys out the right arrow.
	/// </summary>
	public void ChangePage(int count){
		countPage += count;
		ReloadButton();
		ChoseImage();
	}

	/// <summary>
	/// Sets the arrows from countPage. Page 0 disables only the left arrow, pages 1–15 enable both,
	/// and page 16 disables only the right arrow. A value outside 0–16 changes neither arrow.
	/// </summary>
	public void ReloadButton(){
		if (countPage == 0) {
			leftButton.GetComponentInChildren<Button> ().interactable = false;
			leftButton.GetComponentInChildren<Image> ().color = Color.grey;
		} else if (countPage < 16) {
			leftButton.GetComponentInChildren<Button> ().interactable = true;
			leftButton.GetComponentInChildren<Image> ().color = Color.white;
			
			rightButton.GetComponentInChildren<Button> ().interactable = true;
			rightButton.GetComponentInChildren<Image> ().color = Color.white;
		} else if (countPage == 16) {
			rightButton.GetComponentInChildren<Button> ().interactable = false;
			rightButton.GetComponentInChildren<Image> ().color = Color.grey;
		}
	}

	public void ChoseImage(){
		// Each case maps one counter to a sprite index. On pages with several tiers, index 3 needs
		// the counter to equal the top value exactly, 2 and 1 cover the lower bands, and 0 covers
		// anything else. On single-tier pages, an exact match gives 1 and anything else gives 0.
		switch (countPage) {
		case 0:
			// Example: 999 fails the 5000 test and the 1000–4999 test, then lands in 100–999 and
			// gives sprite 1; 99 gives sprite 0.
			int countKillRedEnemies = PlayerPrefs.GetInt ("countKillRedEnemies");
			if (countKillRedEnemies == 5000) {
				baseSprite.sprite = achievementImage.getSpriteDestroyRedEnemies (3);
			} else if (countKillRedEnemies < 5000 && countKillRedEnemies >= 1000) {
				baseSprite.sprite = achievementImage.getSpriteDestroyRedEnemies (2);
			} else if (countKillRedEnemies < 1000 && countKillRedEnemies >= 100) {
				baseSprite.sprite = achievementImage.getSpriteDestroyRedEnemies (1);
			} else {
				baseSprite.sprite = achievementImage.getSpriteDestroyRedEnemies (0);
			}
			break;
		case 1:
			int countKillGiantEnemies = PlayerPrefs.GetInt ("countKillGiantEnemies");
			if (countKillGiantEnemies == 5000) {
				baseSprite.sprite = achievementImage.getSpriteDestroyRedGiants (3);
			} else if (countKillGiantEnemies < 5000 && countKillGiantEnemies >= 500) {
				baseSprite.sprite = achievementImage.getSpriteDestroyRedGiants (2);
			} else if (countKillGiantEnemies < 500 && countKillGiantEnemies >= 50) {
				baseSprite.sprite = achievementImage.getSpriteDestroyRedGiants (1);
			} else {
				baseSprite.sprite = achievementImage.getSpriteDestroyRedGiants (0);
			}
			break;
		case 2:
			int countKillBoomWarrior = PlayerPrefs.GetInt ("countKillBoomWarrior");
			// Single tier: only a count of exactly 99 selects sprite 1.
			if (countKillBoomWarrior == 99) {
				baseSprite.sprite = achievementImage.getSpriteDestroyBoomEnemies (1);
			} else {
				baseSprite.sprite = achievementImage.getSpriteDestroyBoomEnemies (0);
			}
			break;
		case 3:
			int countKillNinja = PlayerPrefs.GetInt ("countKillNinja");
			// Example: a saved count of 1001 gives sprite 3, 250 gives 2 and 30 gives 1.
			if (countKillNinja == 1001) {
				baseSprite.sprite = achievementImage.getSpriteDestroyNinja (3);
			} else if (countKillNinja < 1001 && countKillNinja >= 250) {
				baseSprite.sprite = achievementImage.getSpriteDestroyNinja (2);
			} else if (countKillNinja < 250 && countKillNinja >= 30) {
				baseSprite.sprite = achievementImage.getSpriteDestroyNinja (1);
			} else {
				baseSprite.sprite = achievementImage.getSpriteDestroyNinja (0);
			}
			break;
		case 4:
			int countKillUFO = PlayerPrefs.GetInt ("countKillUFO");
			if (countKillUFO == 2500) {
				baseSprite.sprite = achievementImage.getSpriteDestroyUFO (3);
			} else if (countKillUFO < 2500 && countKillUFO >= 700) {
				baseSprite.sprite = achievementImage.getSpriteDestroyUFO (2);
			} else if (countKillUFO < 700 && countKillUFO >= 150) {
				baseSprite.sprite = achievementImage.getSpriteDestroyUFO (1);
			} else {
				baseSprite.sprite = achievementImage.getSpriteDestroyUFO (0);
			}
			break;
		case 5:
			int countKillCircle = PlayerPrefs.GetInt ("countKillCircle");
			if (countKillCircle == 777) {
				baseSprite.sprite = achievementImage.getSpriteDestroyCircle (1);
			} else {
				baseSprite.sprite = achievementImage.getSpriteDestroyCircle (0);
			}
			break;
		case 6:
			int countKillFlyEnemies = PlayerPrefs.GetInt ("countKillFlyEnemies");
			if (countKillFlyEnemies == 900) {
				baseSprite.sprite = achievementImage.getSpriteDestroyFlyEnemies (1);
			} else {
				baseSprite.sprite = achievementImage.getSpriteDestroyFlyEnemies (0);
			}
			break;
		case 7:
			int countKillAllEnemies = PlayerPrefs.GetInt ("countKillAllEnemies");
			if (countKillAllEnemies == 50000) {
				baseSprite.sprite = achievementImage.getSpriteDestroyEnemies (3);
			} else if (countKillAllEnemies < 50000 && countKillAllEnemies >= 20000) {
				baseSprite.sprite = achievementImage.getSpriteDestroyEnemies (2);
			} else if (countKillAllEnemies < 20000 && countKillAllEnemies >= 5000) {
				baseSprite.sprite = achievementImage.getSpriteDestroyEnemies (1);
			} else {
				baseSprite.sprite = achievementImage.getSpriteDestroyEnemies (0);
			}
			break;
		case 8:
			// Score pages 8–11 use >= rather than equality, so any best score at or above the
			// threshold unlocks the sprite. The thresholds are 10000, 20000, 30000 and 40000
			// across the four pages.
			int maxScoreForlevelPlant = PlayerPrefs.GetInt ("maxScoreForlevelPlant");
			if (maxScoreForlevelPlant >= 10000) {
				baseSprite.sprite = achievementImage.getscoreForLevlePlant (1);
			} else {
				baseSprite.sprite = achievementImage.getscoreForLevlePlant (0);
			}
			break;
		case 9:
			int maxScoreForlevelSnow = PlayerPrefs.GetInt ("maxScoreForlevelSnow");
			if (maxScoreForlevelSnow >= 20000) {
				baseSprite.sprite = achievementImage.getscoreForLevleSnow (1);
			} else {
				baseSprite.sprite = achievementImage.getscoreForLevleSnow (0);
			}
			break;
		case 10:
			int maxScoreForlevelForrest = PlayerPrefs.GetInt ("maxScoreForlevelForrest");
			if (maxScoreForlevelForrest >= 30000) {
				baseSprite.sprite = achievementImage.getscoreForLevleForrest (1);
			} else {
				baseSprite.sprite = achievementImage.getscoreForLevleForrest (0);
			}
			break;
		case 11:
			int maxScoreForlevelHell = PlayerPrefs.GetInt ("maxScoreForlevelHell");
			if (maxScoreForlevelHell >= 40000) {
				baseSprite.sprite = achievementImage.getscoreForLevleHell (1);
			} else {
				baseSprite.sprite = achievementImage.getscoreForLevleHell (0);
			}
			break;
		case 12:
			// Usage pages 12–16 again need an exact count: 10, 101, 80, 7 and 20 in turn.
			int countUseCow = PlayerPrefs.GetInt ("countUseCow");
			if (countUseCow == 10) {
				baseSprite.sprite = achievementImage.getUseCow (1);
			} else {
				baseSprite.sprite = achievementImage.getUseCow (0);
			}
			break;
		case 13:
			int countUseSaw = PlayerPrefs.GetInt ("countUseSaw");
			if (countUseSaw == 101) {
				baseSprite.sprite = achievementImage.getUseSaw (1);
			} else {
				baseSprite.sprite = achievementImage.getUseSaw (0);
			}
			break;
		case 14:
			int countUseLaser = PlayerPrefs.GetInt ("countUseLaser");
			if (countUseLaser == 80) {
				baseSprite.sprite = achievementImage.getUseLaser (1);
			} else {
				baseSprite.sprite = achievementImage.getUseLaser (0);
			}
			break;
		case 15:
			int countUseElectoDoor = PlayerPrefs.GetInt ("countUseElectoDoor");
			if (countUseElectoDoor == 7) {
				baseSprite.sprite = achievementImage.getUseDoor (1);
			} else {
				baseSprite.sprite = achievementImage.getUseDoor (0);
			}
			break;
		case 16:
			int countCastleKill = PlayerPrefs.GetInt ("countCastleKill");
			if (countCastleKill == 20) {
				baseSprite.sprite = achievementImage.getCountDieCastle (1);
			} else {
				baseSprite.sprite = achievementImage.getCountDieCastle (0);
			}
			break;
		}
	}
}
