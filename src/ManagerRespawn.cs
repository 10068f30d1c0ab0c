/*
 * Spawns enemy prefabs loaded from Resources on a timer, plus one boss after 90 seconds. allEnemy,
 * allEnemyBeginRunTime, allEnemyCount and nowInPlayEnemy are parallel lists matched by index. A
 * type spawns once level time passes its next time and fewer than its count have been spawned.
 * difficult(level) fills in the times and counts. Each of those lists must be at least as long as
 * allEnemy, or respawnEnemy throws.
 */
using System.Collections.Generic;
using UnityEngine;

public class ManagerRespawn : MonoBehaviour
{
    //Список всех врагов 
    public List<GameObject> allEnemy;
    //Лист время респавна каждого 
    public List<float> allEnemyBeginRunTime;
    //Количество врагов в игре
    public List<int> allEnemyCount;
    //Время уровня

    public float timeNow;
    public List<int> nowInPlayEnemy;

    public GameObject bossLevel;
    private int bossCount = 0;


    void Start()
    {
        // Prefabs are added after anything already in the list, in the order Resources.LoadAll
        // returns them.
        foreach (GameObject go in Resources.LoadAll("Enemy", typeof(GameObject)))
        {
            allEnemy.Add(go);
        }


        // If the folder holds several objects, the last one loaded becomes the boss.
        foreach (GameObject boss in Resources.LoadAll("boss"))
        {
            bossLevel = boss;
        }

    }

    void Update()
    {
        timeNow = timeNow + Time.deltaTime;
        respawnEnemy();
    }

    public void respawnEnemy()
    {
        for (int i = 0; i < allEnemy.Count; i++)
        {

            if (allEnemyBeginRunTime[i] < timeNow && allEnemyCount[i] > nowInPlayEnemy[i])
            {
                // Activates the spawned copy, so a type whose prefab is kept inactive still appears.
                Instantiate(allEnemy[i]).SetActive(true);
                // Each spawn pushes that type's next time 6 to 17 seconds later, because int Range
                // never returns 18.
                allEnemyBeginRunTime[i] = allEnemyBeginRunTime[i] + Random.Range(6, 18);

                // This class only ever increases the value, so here it counts spawns made, not
                // enemies still alive.
                nowInPlayEnemy[i] = nowInPlayEnemy[i] + 1;
            }
        }

        // bossCount makes the boss spawn only once for each run of this component.
        if (timeNow > 90 && bossCount == 0)
        {
            bossCount = 1;
            Instantiate(bossLevel);
        }
    }

    public void difficult(int level)
    {
        for (int i = 0; i < allEnemyBeginRunTime.Count; i++)
        {

            // Type 0 is reset on every pass: its first spawn is at 2 seconds and its count is
            // level + 1.
            allEnemyBeginRunTime[0] = 2;
            allEnemyCount[0] = 1 + level;

            if (i > 0)
            {
                // Each later type starts after the one before it. For i = 1 the gap is Range(8,
                // 23), which gives 8 to 22 seconds, so type 1 first spawns at 10 to 24 seconds.
                allEnemyBeginRunTime[i] = allEnemyBeginRunTime[i - 1] + Random.Range(5 + 3 * i, 20 + 3 * i);

                if(level > 5)
                {
                    // Above level 5 the count is (1 + level) - level + 0..2, which gives 1 to 3.
                    // For example, at level 8 with a roll of 2: 9 - 6 = 3.
                    allEnemyCount[i] = allEnemyCount[0] - (level- Random.Range(0, 3));
                }

                else
                {
                    // At level 5 or below each type gets 1 to level; for level 3, Range(1, 4)
                    // gives 1 to 3.
                    allEnemyCount[i] = Random.Range(1, level + 1);
                }
            }




        }
    }

}
