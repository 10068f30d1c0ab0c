/*
 * How an enemy moves: dropping, on the ground or flying.
 */
using UnityEngine;
public enum TypeMoveEnemy
{
    DROP, MOVEGROUND, MOVEFLY
}
