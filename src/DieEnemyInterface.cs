/*
 * Handles an enemy's death, given its start position and model.
 */
using UnityEngine;

public interface DieEnemyInterface
{
    void dieEnemy(Vector2 startPosition, GameObject enemy, BaseAllEnemyModel myModel);
}
