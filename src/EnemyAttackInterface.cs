/*
 * Carries out an enemy's attack and returns an integer result.
 */
using UnityEngine;

public interface EnemyAttackInterface
{
    int enemyAttack(GameObject enemy, BaseAllEnemyModel myModel);
}
