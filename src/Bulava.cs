/*
 * Sweeps an object from x 16.5 to x -16.5 at height 8, killing enemies in its circle collider
 * along the way. Each run starts when start is set and at least one energy point is left, and it
 * lasts about 3.3 seconds at speed 10. On arrival the object resets to its start position and
 * charges one energy point.
 */
using UnityEngine;

public class Bulava : WeaponInterface
{
    private int speed;
    private float startPosition;
    private float endPosition;
    private int score;
    private GameObject tower;

	void Start ()
	{	
	    startPosition = 16.5f;
	    endPosition = -16.5f;
	    speed = 10;
        gameObject.transform.position = new Vector2(startPosition, 8);
	    score = 1;
	    tower = GameObject.Find("Tower");
        gameObject.GetComponentInChildren<CircleCollider2D>().enabled = false;
	}
	void Update () {
		startMove();
	}

    private void startMove()
    {
        // If energy falls below 1, start is cleared at once and the object stays where it is until
        // the next run.
        if (start && tower.GetComponentInChildren<Tower>().energyPointTower >= 1)
        {
            if (gameObject.transform.position.x > endPosition)
            {
                gameObject.transform.position += new Vector3(-speed * Time.deltaTime, 0, 0);
                tower.GetComponentInChildren<Tower>().useWeapon = true;
                gameObject.GetComponentInChildren<CircleCollider2D>().enabled = true;
            }
            else
            {
                start = false;
                gameObject.transform.position = new Vector2(startPosition, 8);
                tower.GetComponentInChildren<Tower>().minusENergyPoint(1);
                gameObject.GetComponentInChildren<CircleCollider2D>().enabled = false;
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
