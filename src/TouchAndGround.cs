/*
 * Lets a finger drag an enemy while the touch is held, and puts it back on the ground if it is let
 * go high enough. Returns true when one of the current touches is the finger stored in
 * myModel.touchId, and false otherwise. The phase of that touch does not matter, so the caller can
 * tell whether the enemy is still held.
 */
using UnityEngine;

public class TouchAndGround : TouchInterfaceManager
{
    private Vector2 deltaPosition = new Vector2();
    public bool touch(GameObject enemy, BaseAllEnemyModel myModel,TypeSwitchAnimations typeEnemyNow)
    {

        foreach (Touch touch in Input.touches)
        {
            //Если палец наш
            if (touch.fingerId == myModel.touchId)
            {



                //Если это Moved или Stationary
                if (touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Stationary)
                {
                    
                    // Both the Moved and the Stationary phase keep the enemy under the finger and
                    // report it as TUP on every held frame.
                    myModel.switchAnimations.switchAnimation(TypeSwitchAnimations.TUP, enemy);
                    enemy.GetComponentInChildren<BaseAllEnemyInterface>().typeEnemyNow(TypeSwitchAnimations.TUP);

                    

                    //Если палец двигается уставнавливаем дракона в его координаты нового перемещения 
                    var tempCamera = Camera.main.transform.InverseTransformPoint(0, 0, 0);
                    // The depth is the world origin's distance in front of the camera minus 0.5.
                    // The touch point is therefore mapped onto a plane just in front of the
                    // origin, and the enemy sits exactly under the finger.
                    enemy.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(touch.position.x, touch.position.y, tempCamera.z - 0.5f));
                    //Выключаем гравитацию пока держим 
                    enemy.GetComponentInChildren<Rigidbody2D>().gravityScale = 0;

                }



                //Если палец завершил тач
                if (touch.phase == TouchPhase.Ended)
                {
                   // Only a release above y = 2.2 changes anything here. It frees the touch id,
                   // stops the attack, starts the respawn timer, sets the enemy back down and
                   // switches it to MOVE. A release at or below 2.2 changes nothing in this
                   // method.
                   if(enemy.gameObject.transform.position.y>2.2f)
                    {
                        enemy.GetComponentInChildren<BaseAllEnemyInterface>().saveTouchId(-1);
                        enemy.GetComponentInChildren<BaseAllEnemyInterface>().changeStartAttack(false);
                        enemy.GetComponentInChildren<BaseAllEnemyInterface>().timeToRespawn();
                        // The enemy's y becomes the start height plus half of its BoxCollider2D
                        // height.
                        enemy.transform.position = new Vector2(enemy.transform.position.x, myModel.startPosition.y + enemy.GetComponentInChildren<BoxCollider2D>().bounds.extents.y);
                        enemy.GetComponentInChildren<BaseAllEnemyInterface>().typeEnemyNow(TypeSwitchAnimations.MOVE);
                    }
                }
                // Reached for every phase, including Ended and Canceled.
                return true;
            }
        }
        // No current touch has this enemy's finger id.
        return false;
    }
}
