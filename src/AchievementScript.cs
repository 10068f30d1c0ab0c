/*
 * Keeps per-player counters of kills and gadget uses, loaded from PlayerPrefs when the component
 * starts and written back as they grow. Gameplay code calls the add methods with a step. Most of
 * them stop counting at a cap, save the new total under a key spelled like the field, and set
 * start on the AchUnlock under achUnlocked when the total lands exactly on a milestone. The castle
 * counter is only saved, and the level score fields are only loaded here.
 */
using UnityEngine;

public class AchievementScript : MonoBehaviour {

	public int countKillRedEnemies;
	public int countKillAllEnemies;
	public int countKillNinja;
	public int countKillFlyEnemies;
	public int countKillGiantEnemies;
	public int countKillUFO;
	public int countKillCircle;
	public int countKillBoomWarrior;
	public int countUseCow;
	public int countUseSaw;
	public int countUseLaser;
	public int countUseElectoDoor;
	public int countCastleKill;
	public int maxScoreForlevelPlant;
	public int maxScoreForlevelForrest;
	public int maxScoreForlevelSnow;
	public int maxScoreForlevelHell;

	public GameObject achUnlocked;

	// Use this for initialization
	void Start () {
		// PlayerPrefs.GetInt gives 0 for a key never written, so on a first run every counter
		// starts at zero.
		countKillRedEnemies = PlayerPrefs.GetInt ("countKillRedEnemies");
		countKillAllEnemies = PlayerPrefs.GetInt ("countKillAllEnemies");
		countKillNinja = PlayerPrefs.GetInt ("countKillNinja");
		countKillFlyEnemies = PlayerPrefs.GetInt ("countKillFlyEnemies");
		countKillGiantEnemies = PlayerPrefs.GetInt ("countKillGiantEnemies");
		countKillUFO = PlayerPrefs.GetInt ("countKillUFO");
		countKillCircle = PlayerPrefs.GetInt ("countKillCircle");
		countKillBoomWarrior = PlayerPrefs.GetInt ("countKillBoomWarrior");
		countUseCow = PlayerPrefs.GetInt ("countUseCow");
		countUseSaw = PlayerPrefs.GetInt ("countUseSaw");
		countUseLaser = PlayerPrefs.GetInt ("countUseLaser");
		countCastleKill = PlayerPrefs.GetInt ("countCastleKill");
		countUseElectoDoor = PlayerPrefs.GetInt ("countUseElectoDoor");
		maxScoreForlevelPlant = PlayerPrefs.GetInt ("maxScoreForlevelPlant");
		maxScoreForlevelForrest = PlayerPrefs.GetInt ("maxScoreForlevelForrest");
		maxScoreForlevelSnow = PlayerPrefs.GetInt ("maxScoreForlevelSnow");
		maxScoreForlevelHell = PlayerPrefs.GetInt ("maxScoreForlevelHell");
		// This is found by object name, and only active objects are found. Each add method
		// dereferences it when a milestone is hit, so Start must already have run.
		achUnlocked = GameObject.Find ("achUnlocked");
	}	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// The cap is checked before adding, so once the total reaches 5000 it stops growing. The
	/// switch matches exact totals only: with a step of 1 the popup fires at 100, 1000 and 5000,
	/// but a step of 3 from 98 gives 101 and passes case 100.
	/// </summary>
	public void addCountKillRedEnemies(int value){
		if(countKillRedEnemies < 5000){
			countKillRedEnemies += value;
			PlayerPrefs.SetInt("countKillRedEnemies",countKillRedEnemies);
			switch(countKillRedEnemies){
			case 100:
				achUnlocked.GetComponentInChildren<AchUnlock> ().start = true;
				break;
			case 1000:
				achUnlocked.GetComponentInChildren<AchUnlock> ().start = true;
				break;
			case 5000:
				achUnlocked.GetComponentInChildren<AchUnlock> ().start = true;
				break;
			}
		}
	}
	
	/// <summary>
	/// Same pattern with a cap of 50000. A step bigger than what is left can push the total past
	/// the cap, for example 49999 + 2 = 50001, and no later call changes it.
	/// </summary>
	public void addCountKillAllEnemies(int value){
		if(countKillAllEnemies < 50000){
			countKillAllEnemies += value;
			PlayerPrefs.SetInt("countKillAllEnemies",countKillAllEnemies);
			switch(countKillAllEnemies){
			case 5000:
				achUnlocked.GetComponentInChildren<AchUnlock> ().start = true;
				break;
			case 20000:
				achUnlocked.GetComponentInChildren<AchUnlock> ().start = true;
				break;
			case 50000:
				achUnlocked.GetComponentInChildren<AchUnlock> ().start = true;
				break;
			}
		}
	}
	
	public void addCountKillNinja(int value){
		// The cap and the last milestone are both 1001, so counting stops on the call that fires
		// the third popup, after 30 and 250.
		if(countKillNinja < 1001){
			countKillNinja += value;
			PlayerPrefs.SetInt("countKillNinja",countKillNinja);
			switch(countKillNinja){
			case 30:
				achUnlocked.GetComponentInChildren<AchUnlock> ().start = true;
				break;
			case 250:
				achUnlocked.GetComponentInChildren<AchUnlock> ().start = true;
				break;
			case 1001:
				achUnlocked.GetComponentInChildren<AchUnlock> ().start = true;
				break;
			}
		}
	}

	public void addCountKillFlyEnemies(int value){
		// Single milestone: the popup fires on the call that makes the total exactly 900, and that
		// same call ends counting.
		if(countKillFlyEnemies < 900){
			countKillFlyEnemies += value;
			PlayerPrefs.SetInt("countKillFlyEnemies",countKillFlyEnemies);
			switch(countKillFlyEnemies){
			case 900:
				achUnlocked.GetComponentInChildren<AchUnlock> ().start = true;
				break;

			}
		}
	}

	public void addCountKillGiantEnemies(int value){
		if(countKillGiantEnemies < 5000){
			countKillGiantEnemies += value;
			PlayerPrefs.SetInt("countKillGiantEnemies",countKillGiantEnemies);
			switch(countKillGiantEnemies){
			case 50:
				achUnlocked.GetComponentInChildren<AchUnlock> ().start = true;
				break;
			case 500:
				achUnlocked.GetComponentInChildren<AchUnlock> ().start = true;
				break;
			case 5000:
				achUnlocked.GetComponentInChildren<AchUnlock> ().start = true;
				break;
			}
		}
	}
	
	public void addCountKillUFO(int value){
		if(countKillUFO < 2500){
			countKillUFO += value;
			PlayerPrefs.SetInt("countKillUFO",countKillUFO);
			switch(countKillUFO){
			case 150:
				achUnlocked.GetComponentInChildren<AchUnlock> ().start = true;
				break;
			case 700:
				achUnlocked.GetComponentInChildren<AchUnlock> ().start = true;
				break;
			case 2500:
				achUnlocked.GetComponentInChildren<AchUnlock> ().start = true;
				break;
			}
		}
	}
	
	public void addCountKillCircle(int value){
		// Single milestone at 777, which is also the cap.
		if(countKillCircle < 777){
			countKillCircle += value;
			PlayerPrefs.SetInt("countKillCircle",countKillCircle);
			switch(countKillCircle){
			case 777:
				achUnlocked.GetComponentInChildren<AchUnlock> ().start = true;
				break;
			}
		}
	}

	public void addCountKillBoomEnemies(int value){
		// Stored in countKillBoomWarrior under the key of the same name, although the method is
		// called addCountKillBoomEnemies.
		if(countKillBoomWarrior < 99){
			countKillBoomWarrior += value;
			PlayerPrefs.SetInt("countKillBoomWarrior",countKillBoomWarrior);
			switch(countKillBoomWarrior){
			case 99:
				achUnlocked.GetComponentInChildren<AchUnlock> ().start = true;
				break;
				
			}
		}
	}

	public void addCountUseCow(int value){
		countUseCow += value;
		if (countUseCow == 10) {
			PlayerPrefs.SetInt ("countUseCow", countUseCow);
			achUnlocked.GetComponentInChildren<AchUnlock> ().start = true;
		}
	}

	public void addCountUseSaw(int value){
		// Single milestone at 101, which is also the cap.
		if(countUseSaw < 101){
			countUseSaw += value;
			PlayerPrefs.SetInt("countUseSaw",countUseSaw);
			switch(countUseSaw){
			case 101:
				achUnlocked.GetComponentInChildren<AchUnlock> ().start = true;
				break;
				
			}
		}
	}

	public void addCountUseLaser(int value){
		// Single milestone at 80, which is also the cap.
		if(countUseLaser < 80){
			countUseLaser += value;
			PlayerPrefs.SetInt("countUseLaser",countUseLaser);
			switch(countUseLaser){
			case 80:
				achUnlocked.GetComponentInChildren<AchUnlock> ().start = true;
				break;
				
			}
		}
	}

	public void addCountUseDoor(int value){
		countUseElectoDoor += value;
		if (countUseElectoDoor == 7) {
			PlayerPrefs.SetInt("countUseElectoDoor",countUseElectoDoor);
			achUnlocked.GetComponentInChildren<AchUnlock> ().start = true;
		}
	}
	
	/// <summary>
	/// With a step of 1 counting stops at 20, and no popup is raised. Pause.deadTower calls this
	/// with 1.
	/// </summary>
	public void addCountCastleKill(int value){
		if(countCastleKill < 20){
			countCastleKill += value;
			PlayerPrefs.SetInt("countCastleKill",countCastleKill);
		}
	}

}
