/*
 * Reports whether the enemy's finger has just started touching. It returns true only on the Began
 * phase, and only while the enemy is not dead. In every other case for a living enemy, touchId is
 * reset to -1, so a held finger counts only on its first frame. A dead enemy keeps its id.
 */
using UnityEngine;

public class TouchSeveralTup : TouchInterfaceManager
{
    private Vector2 vectorStart;
    public bool touch(GameObject enemy, BaseAllEnemyModel myModel, TypeSwitchAnimations typeEnemyNow)
    {

        foreach (Touch touch in Input.touches)
        {
            if (touch.fingerId == myModel.touchId)
            {
                if (typeEnemyNow != TypeSwitchAnimations.DIE && touch.phase == TouchPhase.Began)
                {

                    vectorStart = new Vector2(touch.position.x, touch.position.y);
                   
                    return true;

                }
            }

        }

        if (typeEnemyNow != TypeSwitchAnimations.DIE)
        {
           
            myModel.touchId = -1;
            return false;

        }
        return false;
    }


}
