/*
 * Returns true while the enemy's stored finger is among the current touches and the enemy is not
 * dead. If the finger is not found and the enemy is alive, touchId is reset to -1 so the enemy can
 * be picked again. A dead enemy keeps its id and returns false.
 */
using UnityEngine;


public class TouchTup : TouchInterfaceManager
{
    public bool touch(GameObject enemy, BaseAllEnemyModel myModel ,TypeSwitchAnimations typeEnemyNow)
    {

        //Обработка касания по экрану 
        foreach (Touch touch in Input.touches)
        {
            //Если палец наш
            if (touch.fingerId == myModel.touchId)
            {

                if (typeEnemyNow != TypeSwitchAnimations.DIE )
                {

                    
                    return true;

                }
            }

        }
        
        if(typeEnemyNow != TypeSwitchAnimations.DIE)
        {
            myModel.touchId = -1;
            return false;

        }
        return false;
    }



}
