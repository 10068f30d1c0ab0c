/*
 * Flies a rocket from x 22 to x -16.5 at 12 units per second while it climbs p units per second,
 * and kills each enemy it enters. At the end it resets to (22, 2), spends one energy point and
 * picks a new climb rate.
 */
using UnityEngine;

public class Rocket : WeaponInterface
{
    private int speed;
    private float startPosition;
    private float endPosition;
    private int score;
    private GameObject tower;
    private int p;
    // Use this for initialization
    void Start()
    {
        startPosition = 22f;
        endPosition = -16.5f;
        speed = 12;
        gameObject.transform.position = new Vector2(startPosition, 2f);
        score = 1;
        tower = GameObject.Find("Tower");
        gameObject.GetComponentInChildren<BoxCollider2D>().enabled = false;
        // Integer Random.Range excludes the maximum, so the first climb rate is 2 to 5 and later
        // ones are 1 to 5.
        p = Random.Range(2, 6);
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
                // The 38.5 unit run takes about 3.2 seconds. With p = 3 the rocket rises about 9.6
                // units and ends near y 11.6.
                gameObject.transform.position += new Vector3(-speed * Time.deltaTime, p * Time.deltaTime, 0f);
                tower.GetComponentInChildren<Tower>().useWeapon = true;
                gameObject.GetComponentInChildren<BoxCollider2D>().enabled = true;
            }
            else
            {
                start = false;
                gameObject.transform.position = new Vector2(startPosition, 2f);
                tower.GetComponentInChildren<Tower>().minusENergyPoint(1);
                gameObject.GetComponentInChildren<BoxCollider2D>().enabled = false;
                p = Random.Range(1, 6);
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
        if (col.gameObject.tag == "Enemy")
        {
            col.gameObject.GetComponentInChildren<BaseAllEnemyInterface>().dieFromWeapon();
        }
    }
}
