/*
 * Melee attack: takes the same steps as the explosion attack, setting ATTACK, moving the enemy to
 * x 7 and returning towerDemage.
 */
using UnityEngine;

public class EnemyAttackMelee : EnemyAttackInterface
{
    public int enemyAttack(GameObject enemy, BaseAllEnemyModel myModel)
    {
        enemy.GetComponentInChildren<BaseAllEnemyInterface>().typeEnemyNow(TypeSwitchAnimations.ATTACK);
        enemy.transform.position = new Vector2(7, enemy.transform.position.y);
        return myModel.towerDemage;
    }
}
