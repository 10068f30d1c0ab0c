/*
 * Rolls a saw blade from x 16.5 to x -16.5 at 10 units per second, about 3.3 seconds, when started
 * and the tower has energy. Its circle collider is on for the run and kills each enemy it enters
 * while playing a sound. At the end the blade returns to (16.5, 3), spends one energy point and
 * counts the use for achievements.
 */
using UnityEngine;

public class Saw : WeaponInterface
{
    private int speed;
    private float startPosition;
    private float endPosition;
    private int score;
    private GameObject tower;
    // Use this for initialization
    void Start()
    {
        startPosition = 16.5f;
        endPosition = -16.5f;
        speed = 10;
        gameObject.transform.position = new Vector2(startPosition, 3f);
        score = 1;
        tower = GameObject.Find("Tower");
        gameObject.GetComponentInChildren<CircleCollider2D>().enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        startMove();
    }
    void startMove()
    {
        if (start && tower.GetComponentInChildren<Tower>().energyPointTower >= 1)
        {
            if (gameObject.transform.position.x > endPosition)
            {
                gameObject.transform.position += new Vector3(-speed * Time.deltaTime, 0f, 0f);
                // useWeapon stays true during the run, so SawButton's cooldown keeps counting
                // down.
                tower.GetComponentInChildren<Tower>().useWeapon = true;
                 gameObject.GetComponentInChildren<CircleCollider2D>().enabled = true;
            }
            else
            {
                start = false;
                gameObject.transform.position = new Vector2(startPosition, 3f);
                tower.GetComponentInChildren<Tower>().minusENergyPoint(1);
                tower.GetComponentInChildren<AchievementScript>().addCountUseSaw(1);
                gameObject.GetComponentInChildren<CircleCollider2D>().enabled = false;
            }
        }
        else
        {
            if (start)
            {
                start = false;
            }
        }
    }
    public void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Enemy") {
            // The sound starts only when idle, so several hits in a row do not restart it.
            if(! gameObject.GetComponentInChildren<AudioSource>().isPlaying)
            gameObject.GetComponentInChildren<AudioSource>().Play();
            col.gameObject.GetComponentInChildren<BaseAllEnemyInterface>().dieFromWeapon();
        } 
    }
  

}
