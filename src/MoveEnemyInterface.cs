/*
 * Moves an enemy object from a start position at a given speed.
 */
using UnityEngine;

public interface MoveEnemyInterface
{
    void move(Vector2 startPosition, GameObject enemy, float speed);
}
