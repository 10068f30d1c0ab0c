/*
 * Handles a touch on an enemy, given its model and animation state, and returns a bool.
 */
using UnityEngine;

public interface TouchInterfaceManager
{
     bool touch(GameObject enemy, BaseAllEnemyModel myModel, TypeSwitchAnimations typeEnemyNow);
}
