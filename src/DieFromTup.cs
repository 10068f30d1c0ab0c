/*
 * Moves the enemy down to the start height while keeping its x, then turns off its BoxCollider2D
 * so touch raycasts no longer hit it. No animation is played.
 */
using UnityEngine;

public class DieFromTup: DieEnemyInterface
{
    public void dieEnemy(Vector2 startPosition, GameObject enemy, BaseAllEnemyModel myModel)
    {
        enemy.transform.position = new Vector2(enemy.transform.position.x, startPosition.y);
        enemy.GetComponentInChildren<BoxCollider2D>().enabled = false;
    }
}
