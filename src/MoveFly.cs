/*
 * Moves the enemy along x by speed per second and keeps y at the start height. A negative speed
 * moves it left.
 */
using UnityEngine;

public class MoveFly : MoveEnemyInterface
{
    public void move(Vector2 startPosition ,GameObject enemy,float speed)
    {
        enemy.transform.position = new Vector2(enemy.transform.position.x + Time.deltaTime * speed, startPosition.y);
    }
}
