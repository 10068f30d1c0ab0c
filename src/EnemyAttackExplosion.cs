/*
 * Explosion attack: switches the enemy to ATTACK, moves it to x 7 and returns its towerDemage for
 * the caller.
 */
using UnityEngine;


public class EnemyAttackExplosion : EnemyAttackInterface
{
    public int enemyAttack(GameObject enemy, BaseAllEnemyModel myModel)
    {
        enemy.GetComponentInChildren<BaseAllEnemyInterface>().typeEnemyNow(TypeSwitchAnimations.ATTACK);
        enemy.transform.position = new Vector2(7, enemy.transform.position.y);
        return myModel.towerDemage;
    }
}
