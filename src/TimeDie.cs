using UnityEngine;

public class TimeDie 
{

    /// <summary>
    /// timeDie is passed by reference, so the caller's countdown runs down; myModel is passed by
    /// value, so the new model stays local to this call.
    /// </summary>
    public void timeDie(BaseAllEnemyModel myModel, ref float timeDie , GameObject enemy)
    {
        if( timeDie>=0f && myModel.typeEnemyNow == TypeSwitchAnimations.DIE)
        {

            timeDie -= Time.deltaTime;
        }

        else if(timeDie<0f && myModel.typeEnemyNow == TypeSwitchAnimations.DIE)
        {
            myModel = new MeleeWarriorsModel();
            // Lifts the enemy by half its collider height so its bottom, not its centre, sits on
            // the start row.
            enemy.transform.position = new Vector2(myModel.startPosition.x, myModel.startPosition.y + enemy.GetComponentInChildren<BoxCollider2D>().bounds.extents.y);
        }
    }
}
