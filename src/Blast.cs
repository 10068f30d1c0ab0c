/*
 * Drives a beam from above the field down to y 9 and back up to y 21, killing enemies it touches
 * on the way down, and charges the tower one energy point per completed round trip. The pushLaser
 * object is shown with its collider whenever the beam is below y 11, whether or not start is set.
 * Energy is rechecked every frame, so if it falls below 1 mid-run, start is cleared and the beam
 * halts where it is.
 */
using UnityEngine;

public class Blast : WeaponInterface
{
    private int speed;
    private float startPosition;
    private float endPosition;
    private int score;
    private GameObject tower;
    public GameObject pushLaser;

    /// <summary>
    /// True during the descending leg, when y decreases.
    /// </summary>
    private bool moveUP;
	
	void Start ()
	{	
	    startPosition = 21f;
	    endPosition = 9f;
	    speed = 6;
	    gameObject.transform.position = new Vector2(4.7f, 21.09f);
	    score = 5;
	    tower = GameObject.Find("Tower");
	    moveUP = true;
        gameObject.GetComponentInChildren<BoxCollider2D>().enabled = false;
        pushLaser.GetComponentInChildren<BoxCollider2D>().enabled = false;
	}
	void Update () {
		startMove();
	}

    private void startMove()
    {
        if (gameObject.transform.position.y < 11)
        {
            pushLaser.GetComponentInChildren<SpriteRenderer>().enabled = true;;
            pushLaser.GetComponentInChildren<BoxCollider2D>().enabled = true;
        }
        else
        {
            pushLaser.GetComponentInChildren<SpriteRenderer>().enabled = false;
            pushLaser.GetComponentInChildren<BoxCollider2D>().enabled = false;
        }
        if (start && tower.GetComponentInChildren<Tower>().energyPointTower >= 1)
        {
            if (moveUP)
            {
                // At speed 6, the descent from 21.09 to below 9 takes about two seconds.
                gameObject.transform.position -= new Vector3(0, speed*Time.deltaTime, 0);
                tower.GetComponentInChildren<Tower>().useWeapon = true;
                gameObject.GetComponentInChildren<BoxCollider2D>().enabled = true;
                if (gameObject.transform.position.y < endPosition)
                {
                    gameObject.GetComponentInChildren<BoxCollider2D>().enabled = false;
                    moveUP = false;
                }
            }
            else
            {
                gameObject.transform.position += new Vector3(0, speed*Time.deltaTime, 0);
                // The return leg ends just above startPosition, where the run resets and the
                // energy cost is taken.
                if (gameObject.transform.position.y > startPosition)
                {
                    moveUP = true;
                    tower.GetComponentInChildren<Tower>().minusENergyPoint(1);
                    start = false;
                    gameObject.GetComponentInChildren<BoxCollider2D>().enabled = false;
                }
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
