/*
 * Lets a finger hold and fling an enemy. While held, the enemy floats under the finger with
 * gravity off and state TUP; when released, it falls with gravity 1 in state DROP. Returns true
 * when the stored finger is among the current touches and the enemy is not dead, otherwise false.
 * Dragging adds a force from the finger's movement in that frame, with each axis clamped by
 * ClampForce.
 */
using UnityEngine;

public class TouchTupAndMove : TouchInterfaceManager
{
    private Vector2 deltaPosition=  new Vector2();
    public bool touch(GameObject enemy , BaseAllEnemyModel myModel,TypeSwitchAnimations typeEnemyNow )
    {

        foreach (Touch touch in Input.touches)
        {
            //Если палец наш
            if (touch.fingerId == myModel.touchId && typeEnemyNow != TypeSwitchAnimations.DIE)
            {
                //Выключаем гравитацию пока держим 
                enemy.GetComponentInChildren<Rigidbody2D>().gravityScale = 0;

                // These run on every held frame before the phase checks, so even on the Ended
                // frame TUP is set first and then replaced by DROP.
                myModel.switchAnimations.switchAnimation(TypeSwitchAnimations.TUP, enemy);
                enemy.GetComponentInChildren<BaseAllEnemyInterface>().typeEnemyNow(TypeSwitchAnimations.TUP);

                //Если палец двигается уставнавливаем дракона в его координаты нового перемещения 
                var tempCamera = Camera.main.transform.InverseTransformPoint(0, 0, 0);
                // The touch is mapped onto a plane half a unit in front of the world origin as
                // seen from the camera, so the enemy follows the finger exactly.
                enemy.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(touch.position.x, touch.position.y, tempCamera.z - 0.5f));

                //Если это Stationary 
                if (touch.phase == TouchPhase.Stationary)
                {
                    // A finger resting still only stops the attack; no force is added.
                    enemy.GetComponentInChildren<BaseAllEnemyInterface>().changeStartAttack(false);

                }

                //Если это Moved 
                else if (touch.phase ==  TouchPhase.Moved )
                {


                    // Worked example: a movement of (10, -2) pixels clamps to (4, -2) and becomes
                    // a force of (400, -200). After that the Rigidbody2D velocity is set to zero.
                    enemy.GetComponentInChildren<BaseAllEnemyInterface>().addForce(ClampForce(touch.deltaPosition) * 100);
                    enemy.GetComponentInChildren<Rigidbody2D>().velocity = new Vector2(0, 0);
                    enemy.GetComponentInChildren<BaseAllEnemyInterface>().changeStartAttack(false);

                }

                //Если палец завершил тач
                else if (touch.phase == TouchPhase.Ended)
                {
                    // The touch id -1 matches no finger, because Unity finger ids start at 0.
                    enemy.GetComponentInChildren<BaseAllEnemyInterface>().saveTouchId(-1);
                    // Gravity was 0 while held; setting it to 1 lets the enemy fall when released.
                    enemy.GetComponentInChildren<Rigidbody2D>().gravityScale = 1;
                    enemy.GetComponentInChildren<BaseAllEnemyInterface>().typeEnemyNow(TypeSwitchAnimations.DROP);
                    enemy.GetComponentInChildren<BaseAllEnemyInterface>().changeStartAttack(false);
                }


                
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Limits each axis on its own to the range -4 to 4; for example, (6, 1) becomes (4, 1). The
    /// result is stored in the deltaPosition field and also returned.
    /// </summary>
    private Vector2 ClampForce(Vector2 deltaPositionK) {
        deltaPosition = deltaPositionK;
        if ( deltaPosition.x > 4 ){ deltaPosition.x = 4; }
        if ( deltaPosition.x < -4) { deltaPosition.x = -4; }
        if ( deltaPosition.y > 4 ){ deltaPosition.y = 4; }
        if ( deltaPosition.y < -4) { deltaPosition.y = -4; }
        return deltaPosition;
    }

}
