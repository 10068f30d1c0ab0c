/*
 * Sets the boss's starting values for each life: 300 health, a Random.Range(60, 180) integer
 * countdown of 60 to 179, 10000 tower damage, none to other enemies, and a start at (-20, 5.5).
 * Tower and Ground are looked up by name on every construction.
 */
using UnityEngine;

public class BossModel : BaseAllEnemyModel
{
    public BossModel()
    {
        healPoint = 300;
        timeToDie =Random.Range(60,180);
        speedMove = 1f;
        towerDemage = 10000;
        friendlyDemage = 0;
        score = 500;
        touchId = -1;
        typeMoveEnemy = TypeMoveEnemy.MOVEGROUND;
        typeDemageEnemy = TypeDemageEnemy.MELEE;
        typeDieEnemy = TypeDieEnemy.TUP;
        typeSwitchAnimation = TypeSwitchAnimations.MOVE;
        typeEnemyNow = typeSwitchAnimation;
        tower = GameObject.Find("Tower");
        ground = GameObject.Find("Ground");
        switchAnimations = new SwitchAnimations();
        moveEnemyManager = new MoveEnemyManager();
        dieEnemyManager = new DieEnemyManager();
        touchAllManager = new TouchAllManager();
        timeDie = new TimeDie();
        startPosition = new Vector2(-20f, 5.5f);
        deltaPosition = new Vector2();
    }
}
