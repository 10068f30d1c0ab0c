/*
 * Does the same step as MoveFly: x advances by speed per second and y stays pinned to the start
 * height.
 */
using UnityEngine;

public class MoveGround :MoveEnemyInterface
{
    public void move(Vector2 startPosition,GameObject enemy,float speed)
    {
        enemy.transform.position = new Vector2(enemy.transform.position.x + Time.deltaTime * speed, startPosition.y);
    }
}
