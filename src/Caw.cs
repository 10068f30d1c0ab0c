/*
 * Runs an object from x 22 to x -16.5 at height 5.3, killing enemies it touches and playing its
 * sound while it moves. A run needs start and at least one energy point, and it takes about 3.85
 * seconds at speed 10. At the end it resets the position, charges one energy point and adds one to
 * the AchievementScript use count on the tower.
 */
using UnityEngine;

public class Caw : WeaponInterface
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
	    speed = 10;
        gameObject.transform.position = new Vector2(startPosition, 5.3f);
	    score = 1;
	    tower = GameObject.Find("Tower");
        gameObject.GetComponentInChildren<BoxCollider2D>().enabled = false;
	}
	void Update () {
		startMove();
	}

    private void startMove()
    {
        // Energy is rechecked every frame; if it drops below 1, start is cleared and the object is
        // left mid-path.
        if (start && tower.GetComponentInChildren<Tower>().energyPointTower >= 1)
        {
            if (gameObject.transform.position.x > endPosition)
            {
                gameObject.transform.position += new Vector3(-speed * Time.deltaTime, 0, 0);
                tower.GetComponentInChildren<Tower>().useWeapon = true;
                gameObject.GetComponentInChildren<BoxCollider2D>().enabled = true;
                // The isPlaying check keeps the clip from restarting each frame, so it plays
                // through and only starts again after it ends.
                if (!gameObject.GetComponentInChildren<AudioSource>().isPlaying)
                {
                    gameObject.GetComponentInChildren<AudioSource>().Play();
                }
            }
            else
            {
                start = false;
                gameObject.transform.position = new Vector2(startPosition, 5.3f);
                tower.GetComponentInChildren<Tower>().minusENergyPoint(1);
                tower.GetComponentInChildren<AchievementScript>().addCountUseCow(1);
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
