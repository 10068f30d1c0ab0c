/*
 * Animation states an enemy switches between, from moving to attacking.
 */
using UnityEngine;
public enum TypeSwitchAnimations
{
    MOVE,DROP, TUP, DIE, ATTACK
}
