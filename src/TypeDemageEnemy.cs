/*
 * Kinds of damage an enemy deals: melee, range or explosion.
 */
using UnityEngine;
public enum TypeDemageEnemy
{
    MELEE, RANGE,EXSPLOSION
}
