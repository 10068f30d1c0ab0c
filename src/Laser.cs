/*
 * Sweeps a laser from x 18 to x -16.5 at 6 units per second when its start flag is set and the
 * tower has energy. Past x 7 it shows the push_laser object, turns on both colliders and clears
 * the tower's useWeapon flag. At the far end it resets, spends one energy point, counts the use
 * for achievements and restores useWeapon. Enemies touching either collider die.
 */
using UnityEngine;

public class Laser : WeaponInterface {
    private int speed;
    private float startPosition;
    private float endPosition;
    private int score;
    private GameObject tower;
    public GameObject pushLaser;
    // Use this for initialization
    void Start() {
        startPosition = 18f;
        endPosition = -16.5f;
        speed = 6;
        gameObject.transform.position = new Vector2(startPosition, 11.75f);
        score = 5;
        tower = GameObject.Find("Tower");
        // Start replaces any inspector value with the scene object named push_laser.
        pushLaser = GameObject.Find("push_laser");
        gameObject.GetComponentInChildren<BoxCollider2D>().enabled = false;
        pushLaser.GetComponentInChildren<BoxCollider2D>().enabled = false;

    }

    // Update is called once per frame
    void Update() {
        startMove();
    }
    void startMove() {
        if (start && tower.GetComponentInChildren<Tower>().energyPointTower >= 1) {
            if (gameObject.transform.position.x > endPosition)
            {
                gameObject.transform.position += new Vector3(-speed * Time.deltaTime, 0f);
                // The run from 18 to 7 takes about 11 / 6 ≈ 1.8 seconds, and the colliders stay
                // off for that stretch. The whole sweep lasts about 34.5 / 6 ≈ 5.75 seconds.
                if (gameObject.transform.position.x < 7)
                {
                    pushLaser.GetComponentInChildren<SpriteRenderer>().enabled = true;
                    pushLaser.GetComponentInChildren<BoxCollider2D>().enabled = true;
                    tower.GetComponentInChildren<Tower>().useWeapon = false;
                    gameObject.GetComponentInChildren<BoxCollider2D>().enabled = true;
                }
            }
            else
            {
                gameObject.transform.position = new Vector2(startPosition, 11.75f);
                tower.GetComponentInChildren<Tower>().minusENergyPoint(1);
                tower.GetComponentInChildren<AchievementScript>().addCountUseLaser(1);
                pushLaser.GetComponentInChildren<SpriteRenderer>().enabled = false;
                start = false;
                tower.GetComponentInChildren<Tower>().useWeapon = true;
                pushLaser.GetComponentInChildren<BoxCollider2D>().enabled = false;
                gameObject.GetComponentInChildren<BoxCollider2D>().enabled = false;
            }
        }
        else
        {
            // Without energy, a pending start is dropped, so the press is not kept for later.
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
