/*
 * Holds the player's tower stats, loads them from PlayerPrefs, and writes every change to
 * on-screen labels and back to PlayerPrefs. Labels are addressed by allText index: 0 for health, 1
 * for energy, 2 for chest and 5 for score. Weapons spend energy and chest points through it, and
 * score drives the tower level, which sets ManagerRespawn's difficulty. whatIsWin rolls random
 * loot, health regenerates in Update, and reaching zero health opens the game over panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Random = System.Random;

public class Tower : MonoBehaviour
{
    GameObject textLevel;
    /// <summary>
    /// Experience thresholds filled by needExpForLevel; only indices 1 to 29 are written.
    /// </summary>
    private int[] masivLevel = new int[30];
    public float healPointTower;
    public int energyPointTower;
    public int levelTower;
    public int experienceForNextLevel;
    public int scoreForGame;
    public int gold;
    public int chest;
    public int regeneration;
    public int scoreNow;
    public int maxHealPoint;

    private int demageFromEnemy;

    private int idLevel;
    private int goldBonus;
    private int scoreBonus;

    public List<Sprite> allLootImage;
    public List<GameObject> allText;

    private GameObject lootImage;

    public GameObject gameOverPanel;
    public GameObject pauseButton;

    public int maxScore;

    /// <summary>
    /// Weapons set this to true while they run; it starts true.
    /// </summary>
    public bool useWeapon;
    public List<GameObject> weaponButton;

    private ManagerRespawn managerRespawn;

    private EnemyAttackManager attackManager;

    // Use this for initialization
	void Start ()
	{
	    // Must run before levelBonus and before any label write, since it loads the values shown
	    // and finds managerRespawn and textLevel.
	    initData();
	    attackManager = new EnemyAttackManager();
	    lootImage = GameObject.Find("Loot");
	    useWeapon = true;
	    scoreNow = 0;
	    allText[5].GetComponentInChildren<Text>().text = scoreNow.ToString();
	    maxScore = PlayerPrefs.GetInt("MaxScore");
	    // idLevel must be read before levelBonus below. Ids outside 1 to 4 leave both bonuses at
	    // 0, so AddScore and AddGold then add nothing.
	    idLevel = PlayerPrefs.GetInt("GameLevel");
	    levelBonus();
	}
	
	// Update is called once per frame
	void Update ()
    {
	    // Regeneration runs only below max health and while the game is not paused; with
	    // regeneration 10 it adds 0.05 per frame.
	    if (maxHealPoint > healPointTower && !pauseButton.GetComponentInChildren<Pause>().pause)
	    {
	        healPointTower += regeneration*0.005f;
	        gameObject.GetComponentInChildren<ChangeFonTower>().hpChange(healPointTower, maxHealPoint);
	        int a = (int) healPointTower;
	        allText[0].GetComponentInChildren<Text>().text = a.ToString() + "/" + maxHealPoint.ToString();

	    }
	}


    //minuse healPoint
    public void minusHealPoint(float demage)
    {
        if (!pauseButton.GetComponentInChildren<Pause>().pause)
        {
            // Damage scales with tower level: 100 damage at level 4 removes 2 health.
            healPointTower -= demage * 0.005f*levelTower;
            int a = (int) healPointTower;
            gameObject.GetComponentInChildren<ChangeFonTower>().hpChange(healPointTower, maxHealPoint);
            // This runs before the label update, so a lethal hit shows 0 rather than a negative
            // value.
            LoseTheGame();
            allText[0].GetComponentInChildren<Text>().text = a.ToString() + "/" + maxHealPoint.ToString();
        }
    }//minuse healPoint

    public void minusENergyPoint(int demage)
    {
        energyPointTower -= demage;
        allText[1].GetComponentInChildren<Text>().text = energyPointTower.ToString();
        // Energy is saved after each change, so spending carries over between sessions.
        PlayerPrefs.SetInt("EnergyPointTower",energyPointTower);
    }

  

    public void minusChest(int demage)
    {
        chest -= demage;
        allText[2].GetComponentInChildren<Text>().text = chest.ToString();
        PlayerPrefs.SetInt("Chest", chest);
    }

    public void LoseTheGame()
    {
        if (healPointTower <= 0)
        {
            gameOverPanel.SetActive(true);
            pauseButton.GetComponentInChildren<Pause>().GameOverNow();
            healPointTower = 0;
        }
    }


    //Add Score
    public void AddScore(int score)
    {
        // scoreNow gets the level multiplier but scoreForGame gets the raw value: a score of 10
        // with scoreBonus 3 adds 30 to the first and 10 to the second.
        scoreNow += score*scoreBonus;
        allText[5].GetComponentInChildren<Text>().text = scoreNow.ToString();
        if (scoreNow > maxScore)
        {
            maxScore = scoreNow;
            PlayerPrefs.SetInt("MaxScore", maxScore);
        }
        gameObject.GetComponentInChildren<ChoseLevelAndMaxScore>().maxScoreLevel(scoreNow);
        // From level 29 on, experience stops accumulating and the level is fixed at 30 with
        // difficulty 30.
        if (levelTower < 29)
        {
            scoreForGame += score;
            needExpForLevel();
        }
        else
        {
            levelTower = 30;
            textLevel.GetComponentInChildren<Text>().text = levelTower.ToString();
            managerRespawn.difficult(30);
        }
        PlayerPrefs.SetInt("scoreForGame", scoreForGame);
        
    }//Add Score

    public void AddGold(int score)
    {
        gold += score*goldBonus;
        // Gold is multiplied by goldBonus and saved; it has no label here.
        PlayerPrefs.SetInt("gold", gold);
   
    }//Add gold

    public void AddHealPoint(int healPoint)
    {
        healPointTower += healPoint;
        // Health gain is capped at maxHealPoint, so 48 + 5 with a max of 50 gives 50.
        if (healPointTower > maxHealPoint)
        {
            healPointTower = maxHealPoint;
        }
        int a = (int) healPointTower;
        gameObject.GetComponentInChildren<ChangeFonTower>().hpChange(healPointTower, maxHealPoint);
        allText[0].GetComponentInChildren<Text>().text = a.ToString() + "/" + maxHealPoint.ToString();
    }

    public void AddENergy(int PointTower)
    {
        energyPointTower += PointTower;
        allText[1].GetComponentInChildren<Text>().text = energyPointTower.ToString();
        PlayerPrefs.SetInt("EnergyPointTower", energyPointTower);
    }//Add Energy


    public void AddChest(int chest)
    {
        this.chest += chest;
        PlayerPrefs.SetInt("Chest", this.chest);
        allText[2].GetComponentInChildren<Text>().text = this.chest.ToString();
    }//Add chest

    public void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Enemy")
        {
            // Enemies entering the tower's trigger are switched into attack mode.
            col.gameObject.GetComponentInChildren<BaseAllEnemyInterface>().changeStartAttack(true);
 
        }
    }

    public void whatIsWin(int score){
        int maxRandom = 10000;
        // The roll runs from 0 to 9999. Below 9000 gives nothing, 9000 to 9199 gold, 9200 to 9499
        // health, 9500 to 9799 one energy point, 9800 to 9899 score and 9900 to 9999 chest, which
        // is about 2, 3, 3, 1 and 1 percent. The gold, energy and chest results also call
        // ComboImage.random.
        int random = UnityEngine.Random.Range(0, maxRandom);
        if(random < 9*maxRandom/10){
        }    
    
        else if(random >= 9*maxRandom/10 && random < 9.2f*maxRandom/10){
            AddGold(UnityEngine.Random.Range(10,50));
            lootImage.GetComponentInChildren<Image>().sprite = allLootImage[0];
            GameObject.Find("ComboImage").GetComponentInChildren<ComboImage>().random();        
        }
        else if (random >= 9.2f*maxRandom / 10 && random < 9.5f*maxRandom / 10)
        {
            AddHealPoint(UnityEngine.Random.Range(1, 10));
            lootImage.GetComponentInChildren<Image>().sprite = allLootImage[1]; 
        }
        else if (random >= 9.5f * maxRandom / 10 && random < 9.8f * maxRandom / 10)
        {
            AddENergy(1); 
            lootImage.GetComponentInChildren<Image>().sprite = allLootImage[2];
            GameObject.Find("ComboImage").GetComponentInChildren<ComboImage>().random();
        }
        else if (random >= 9.8f * maxRandom / 10 && random < 9.9f * maxRandom / 10)
        {
            AddScore(UnityEngine.Random.Range(5,25));   
            lootImage.GetComponentInChildren<Image>().sprite = allLootImage[3];
        }
        else if (random >= 9.9f * maxRandom/ 10 && random < maxRandom)
        {
            AddChest(UnityEngine.Random.Range(5, 15));
            lootImage.GetComponentInChildren<Image>().sprite = allLootImage[4];
            GameObject.Find("ComboImage").GetComponentInChildren<ComboImage>().random();
        }
    }

    public void needExpForLevel()
    {
        for (int i = 1; i < 30; i++)
        {
            // Level i needs 500 + 500·i² experience, which gives 1000, 2500 and 5000 for levels 1
            // to 3.
            masivLevel[i] = 500 + 500*i*i;
            // The first threshold above scoreForGame sets the level: with 3000 experience, levels
            // 1 and 2 are passed and level 3 is chosen. At 421000 or more no threshold matches,
            // and the level is left unchanged.
            if (masivLevel[i] > scoreForGame)
            {
                levelTower = i;
                textLevel.GetComponentInChildren<Text>().text = levelTower.ToString();
                managerRespawn.difficult(levelTower);
                PlayerPrefs.SetInt("LevelTower", levelTower);
                break;
            }
        }
       
    }


    public void initData()
    {
        maxHealPoint = PlayerPrefs.GetInt("MaxHealPoint");
        // Stored values below these floors are raised: health to at least 50, level to at least 1
        // and chest to at least 5, which also covers missing keys read as 0.
        if (maxHealPoint < 50)
        {
            maxHealPoint = 50;
        }
        levelTower = PlayerPrefs.GetInt("LevelTower");
        if (levelTower <= 0)
        {
            levelTower = 1;
        }
        energyPointTower = PlayerPrefs.GetInt("EnergyPointTower");
        chest = PlayerPrefs.GetInt("Chest");
        if (chest <= 5)
        {
            chest = 5;
        }
        gold = PlayerPrefs.GetInt("gold");
        scoreForGame = PlayerPrefs.GetInt("scoreForGame");
        textLevel = GameObject.Find("textLevel");
        regeneration = PlayerPrefs.GetInt("Regeneration");
        managerRespawn = (ManagerRespawn) FindObjectOfType(typeof(ManagerRespawn));
        // This needs textLevel and managerRespawn from the lines above, and it recomputes
        // levelTower from saved experience, replacing the stored level when a threshold matches.
        needExpForLevel();
        // Each session starts at full health.
        healPointTower = maxHealPoint;
        allText[1].GetComponentInChildren<Text>().text = energyPointTower.ToString();
        allText[2].GetComponentInChildren<Text>().text = chest.ToString();
        allText[0].GetComponentInChildren<Text>().text = healPointTower + "/" + maxHealPoint.ToString();
        if (levelTower < 29)
        {
            managerRespawn.difficult(levelTower);
        }
        else
        {
            levelTower = 30;
            textLevel.GetComponentInChildren<Text>().text = levelTower.ToString();
            managerRespawn.difficult(30);
        }

    }//All data for player

    /// <summary>
    /// Sets the per-level multipliers: level 1 gives none, 2 triples gold, 3 triples score and 4
    /// doubles both.
    /// </summary>
    public void levelBonus()
    {
        switch (idLevel)
        {
            case 1:
                goldBonus = 1;
                scoreBonus = 1;
                break;
            case 2:
                goldBonus = 3;
                scoreBonus = 1;
                break;
            case 3:
                goldBonus = 1;
                scoreBonus = 3;
                break;
            case 4:
                goldBonus = 2;
                scoreBonus = 2;
                break;
        }
    }
}
