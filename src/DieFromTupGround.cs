/*
 * Disables the enemy's collider, plays the Die animation and reports DIE, and leaves the enemy
 * where it is.
 */
using UnityEngine;


public class DieFromTupGround : DieEnemyInterface
{
    public void dieEnemy(Vector2 startPosition, GameObject enemy, BaseAllEnemyModel myModel)
    {
        enemy.transform.position = new Vector2(enemy.transform.position.x, enemy.transform.position.y);
        enemy.GetComponentInChildren<BoxCollider2D>().enabled = false;
        myModel.switchAnimations.switchAnimation(TypeSwitchAnimations.DIE, enemy);
        enemy.GetComponentInChildren<BaseAllEnemyInterface>().typeEnemyNow(TypeSwitchAnimations.DIE);
    }
}
