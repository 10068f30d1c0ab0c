/*
 * Moves an object from x 22 to x -16.5 at height 4.25, killing enemies it touches. A run needs
 * start and at least one energy point, and it takes about 6.4 seconds at speed 6. On arrival it
 * resets the position, charges one energy point and turns its collider off.
 */
using UnityEngine;

public class Gigant : WeaponInterface
{
    private int speed;
    private float startPosition;
    private float endPosition;
    private int score;
    private GameObject tower;

	void Start ()
	{	
	    startPosition = 22f;
	    endPosition = -16.5f;
	    speed = 6;
	    gameObject.transform.position = new Vector2(startPosition, 4.25f);
	    score = 1;
	    tower = GameObject.Find("Tower");
        gameObject.GetComponentInChildren<BoxCollider2D>().enabled = false;
	}
	void Update () {
		startMove();
	}

    private void startMove()
    {
        // Energy is rechecked each frame; if it falls below 1, start is cleared and the object
        // stops mid-path.
        if (start && tower.GetComponentInChildren<Tower>().energyPointTower >= 1)
        {
            if (gameObject.transform.position.x > endPosition)
            {
                gameObject.transform.position += new Vector3(-speed * Time.deltaTime, 0, 0);
                tower.GetComponentInChildren<Tower>().useWeapon = true;
                // The collider stays off between runs, so the parked object cannot kill anything.
                gameObject.GetComponentInChildren<BoxCollider2D>().enabled = true;
            }
            else
            {
                start = false;
                gameObject.transform.position = new Vector2(startPosition, 4.25f);
                tower.GetComponentInChildren<Tower>().minusENergyPoint(1);
                gameObject.GetComponentInChildren<BoxCollider2D>().enabled = false;
            }
        }
        else if (start)
        {
            start = false;
        }
    }

    public void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Enemy")
        {
            col.gameObject.GetComponentInChildren<BaseAllEnemyInterface>().dieFromWeapon();
        }
    }
}
