/*
 * Gives a finger to an enemy. When a touch begins over a collider tagged Enemy, the finger's id is
 * passed to that enemy's BaseAllEnemyInterface component. Touches are not polled while pause is
 * true.
 */
using UnityEngine;

public class ToutchManager : MonoBehaviour
{
    BaseAllEnemyInterface enemy;
    public bool pause = false;

   

    void Start()
    {
        
        
    }

   
    void Update()
    {
        if(pause == false)
        {
            touch();
        }
       

        
       
    }

    private void touch()
    {
        foreach (Touch touch in Input.touches)
        {
            //Если палец только прикоснулся
            if (touch.phase == TouchPhase.Began)
            {
                //Превращаем позицию тача в мировую 
                Vector3 touchPosworld = Camera.main.ScreenToWorldPoint(touch.position);


                //Если есть объект под пальцем то записываем в локальную переменную
                var lastRaycastHit = Physics2D.Raycast(touchPosworld, Vector2.zero);
                // A zero direction makes Raycast test only the touched point; if nothing is there,
                // the hit's collider is null.
                if (lastRaycastHit != null && lastRaycastHit.collider != null && lastRaycastHit.collider.gameObject.tag == "Enemy")
                {
                    // The component is looked up on the hit object and its children.
                    enemy = lastRaycastHit.collider.gameObject.GetComponentInChildren<BaseAllEnemyInterface>();

                    enemy.setTouchId(touch.fingerId);
                    // Only the first new touch that lands on an enemy is handled in each frame;
                    // any other touch that begins in the same frame is skipped.
                    break;

                }

            }
        }
    }
}
