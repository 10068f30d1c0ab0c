/*
 * Sets each giant life's starting values. Random.Range with integer bounds excludes the maximum,
 * so the dying countdown is 4 to 7 and move speed is 2 or 3. Health 5 falls to 2 and then to -1
 * after two hits of 3, and the giant starts at (-15, 3.1).
 */
using UnityEngine;
public class GiantWarriorModel : BaseAllEnemyModel
{
    public GiantWarriorModel()
    {
        healPoint = 5;
        timeToDie = Random.Range(4, 8);
        speedMove = Random.Range(2, 4);
        towerDemage = 5;
        friendlyDemage = 3;
        score = 5;
        touchId = -1;
        typeMoveEnemy = TypeMoveEnemy.MOVEGROUND;
        typeDemageEnemy = TypeDemageEnemy.MELEE;
        typeDieEnemy = TypeDieEnemy.GROUND;
        typeSwitchAnimation = TypeSwitchAnimations.MOVE;
        typeEnemyNow = typeSwitchAnimation;
        tower = GameObject.Find("Tower");
        ground = GameObject.Find("Ground");
        switchAnimations = new SwitchAnimations();
        moveEnemyManager = new MoveEnemyManager();
        dieEnemyManager = new DieEnemyManager();
        touchAllManager = new TouchAllManager();
        timeDie = new TimeDie();
        startPosition = new Vector2(-15f, 3.1f);
        deltaPosition = new Vector2();
    }
}
