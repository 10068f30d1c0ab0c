/*
 * Builds a ground-moving enemy that explodes on the tower, with a random lifetime and speed and
 * its own set of helper managers.
 */
using UnityEngine;
using System;

public class BoomWarrioirModel : BaseAllEnemyModel
{

    public BoomWarrioirModel()
    {
        //базовые параметры Монстра
        healPoint = 3;
        // Integer Random.Range excludes its upper bound, so timeToDie is 6 to 9 and speedMove is 4
        // to 7.
        timeToDie = UnityEngine.Random.Range(6, 10);
        speedMove = UnityEngine.Random.Range(4, 8);

        towerDemage = 200;
        friendlyDemage = 3;

        score = 15;

        touchId = -1;

        //тип атаки монстра
        typeMoveEnemy = TypeMoveEnemy.MOVEGROUND;
        typeDemageEnemy = TypeDemageEnemy.EXSPLOSION;
        typeDieEnemy = TypeDieEnemy.TUP;
        typeSwitchAnimation = TypeSwitchAnimations.MOVE;


        typeEnemyNow = typeSwitchAnimation;



        // Tower and Ground are found by name when the object is built, so they must already be in
        // the scene or these fields stay null.
        tower = GameObject.Find("Tower");
        ground = GameObject.Find("Ground");

        switchAnimations = new SwitchAnimations();
        moveEnemyManager = new MoveEnemyManager();
        dieEnemyManager = new DieEnemyManager();
        touchAllManager = new TouchAllManager();
        timeDie = new TimeDie();


        startPosition = new Vector2(-15, 2.5f);      //enemy position 06/12/2016

        deltaPosition = new Vector2();
    }
}
