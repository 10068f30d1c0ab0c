/*
 * Ways an enemy can die, as five named cases.
 */
using UnityEngine;
public enum TypeDieEnemy
{
    TUP, GROUND, LONGTUP , TUPGROUND, TUPSEVERAL
}
