/*
 * Plays the Die animation on the enemy and reports the DIE state to its BaseAllEnemyInterface
 * component. The enemy's collider stays enabled.
 */
using UnityEngine;

public class DieFromGround : DieEnemyInterface
{
    public  void dieEnemy(Vector2 startPosition, GameObject enemy, BaseAllEnemyModel myModel)
    {
        // The current x and y are assigned back, so the position does not change.
        enemy.transform.position = new Vector2(enemy.transform.position.x, enemy.transform.position.y);
        myModel.switchAnimations.switchAnimation(TypeSwitchAnimations.DIE, enemy);
        enemy.GetComponentInChildren<BaseAllEnemyInterface>().typeEnemyNow(TypeSwitchAnimations.DIE);
    }
}
