/*
 * Places a barrier at a fixed point for a few seconds, killing enemies when they enter and while
 * they stay inside. Activation charges one energy point up front and restarts a 4-second timer.
 * timeD counts that timer down every frame and hides the barrier and its collider once it runs
 * out.
 */
using UnityEngine;

public class DoorStave : WeaponInterface
{
    private GameObject tower;
    public float time;


	void Start ()
	{
	    tower = GameObject.Find("Tower");
	    gameObject.GetComponentInChildren<SpriteRenderer>().enabled = false;
        gameObject.GetComponentInChildren<BoxCollider2D>().enabled = false;
	    start = false;
	    // This is the first countdown; the barrier is already hidden, so it only delays the hide
	    // branch in timeD.
	    time = 8;
	}
	void Update () {
	    if (start && tower.GetComponentInChildren<Tower>().energyPointTower >= 1)
	    {
	        gameObject.GetComponentInChildren<BoxCollider2D>().enabled = true;
	        gameObject.transform.position = new Vector2(6.63f, 3.31f);
            gameObject.GetComponentInChildren<SpriteRenderer>().enabled = true;
	        tower.GetComponentInChildren<Tower>().useWeapon = true;
	        time = 4;
			tower.GetComponentInChildren<Tower>().minusENergyPoint(1);
			tower.GetComponentInChildren<AchievementScript>().addCountUseDoor(1);
            start = false;
	    }
	    else
	    {
	        // This branch also clears a start request when energy is below 1, so nothing is shown
	        // or charged.
	        start = false;
	    }
        timeD();
	}

    /// <summary>
    /// Stay hits enemies on every physics step while they overlap, not only on first contact.
    /// </summary>
    public void OnTriggerStay2D(Collider2D col)
    {
        if (col.gameObject.tag == "Enemy")
        {
            if (!gameObject.GetComponentInChildren<AudioSource>().isPlaying)
            {
                gameObject.GetComponentInChildren<AudioSource>().Play();
            }
            col.gameObject.GetComponentInChildren<BaseAllEnemyInterface>().dieFromWeapon();
        }
    }
    public void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Enemy")
        {
            if (!gameObject.GetComponentInChildren<AudioSource>().isPlaying)
            {
                gameObject.GetComponentInChildren<AudioSource>().Play();
            }
            Debug.Log("GH");
            col.gameObject.GetComponentInChildren<BaseAllEnemyInterface>().dieFromWeapon();
        }
    }

    public void timeD()
    {
        if (time >= 0)
        {
            time -= Time.deltaTime;
        }
        else if (!start)
        {
            gameObject.GetComponentInChildren<SpriteRenderer>().enabled = false;
            gameObject.GetComponentInChildren<BoxCollider2D>().enabled = false;
        }
    }
}
