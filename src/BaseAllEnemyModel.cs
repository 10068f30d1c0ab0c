/*
 * Holds the stats and live state that each enemy script keeps in its myModel: health, damage
 * values, score, touch id, timers, spawn position, strategy helper objects and the current state
 * in typeEnemyNow. Each enemy's Update reads and changes that state, and subclasses fill the
 * values in their constructors.
 */
using UnityEngine;

public class BaseAllEnemyModel : MonoBehaviour
{
    public int healPoint;
    public int towerDemage;
    public int friendlyDemage;
    public int score;
    public int touchId;

    public float speedMove;
    public float timeToDie;

    public BoxCollider2D boxCollider2D;
    public Vector2 startPosition;
    public Vector2 deltaPosition;
    public bool startAttack;

    public SwitchAnimations switchAnimations;
    public MoveEnemyManager moveEnemyManager;
    public DieEnemyManager dieEnemyManager;
    public TouchAllManager touchAllManager;
    public GameObject loot;
    public TimeDie timeDie;

    public TypeMoveEnemy typeMoveEnemy;
    public TypeDemageEnemy typeDemageEnemy;
    public TypeDieEnemy typeDieEnemy;
    public TypeSwitchAnimations typeSwitchAnimation;
    public TypeSwitchAnimations typeEnemyNow;

    public GameObject tower;
    public GameObject ground;
}
