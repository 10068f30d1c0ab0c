/*
 * Drops a bomb from y 16 at a random x down to y 2.2, killing enemies it touches while its
 * collider is on during the fall. When start is set and the tower has energy, it falls at 10 units
 * per second. On reaching the bottom it charges one energy point, clears start and moves to a new
 * random x for the next drop.
 */
using UnityEngine;
using Random = UnityEngine.Random;

public class Bomb : WeaponInterface
{
    private int speed;
    private float startPosition;
    private float endPosition;
    private int score;
    private GameObject tower;

	void Start ()
	{	
	   
	    endPosition = 2.2f;
	    speed = 10;
        // Integer Random.Range gives x from -12 to 6.
        gameObject.transform.position = new Vector2(Random.Range(-12, 7), 16);
	    score = 1;
	    tower = GameObject.Find("Tower");
        gameObject.GetComponentInChildren<BoxCollider2D>().enabled = false;
	}
	void Update () {
		startMove();
	}

    private void startMove()
    {
        // Without at least one energy point, start is simply cleared and the drop request is
        // discarded.
        if (start && tower.GetComponentInChildren<Tower>().energyPointTower >= 1)
        {
            if (gameObject.transform.position.y > endPosition)
            {
                gameObject.transform.position += new Vector3(0, -speed * Time.deltaTime, 0);
                tower.GetComponentInChildren<Tower>().useWeapon = true;
                gameObject.GetComponentInChildren<BoxCollider2D>().enabled = true;
            }
            else
            {
                gameObject.GetComponentInChildren<BoxCollider2D>().enabled = false;
                tower.GetComponentInChildren<Tower>().minusENergyPoint(1);
                start = false;
                gameObject.transform.position = new Vector2(Random.Range(-12, 7), 16);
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
