/*
 * Drives a projectile thrown from the tower. A countdown runs each frame; once it is below zero,
 * and the tower has at least one chest and canShoot is set, the projectile spends one chest and
 * gets an impulse. Hitting the ground or an enemy puts it back at startPosition and restarts the
 * countdown. readyToShoot allows only one launch per flight.
 */
using UnityEngine;

public class Gun : MonoBehaviour {

    public GameObject ground;
    public GameObject tower;
    public Vector3 startPosition;
    private float timeToShoot;
    private float timeToShootGun;
    private bool readyToShoot;
    public bool canShoot;
    void Start() {
        readyToShoot = true; 
        ground = GameObject.Find("Ground");
        tower = GameObject.Find("Tower");
        // PlayerPrefs returns 0 for a missing key, which gives a 10 second wait; a stored 3 gives
        // 7 seconds.
        timeToShootGun = 10 - PlayerPrefs.GetFloat("TimeToShotGun");
        gameObject.GetComponentInChildren<CircleCollider2D>().enabled = false;
    }

    // Update is called once per frame
    void Update() {
        init();
    }
    void init() {
        // timeToShoot starts at 0, so the first frame pushes it below zero and the next frame can
        // already fire.
        if (this.timeToShoot >= 0) {
            this.timeToShoot -= Time.deltaTime;
            gameObject.GetComponentInChildren<CircleCollider2D>().enabled = false;
        } else
            if (readyToShoot && tower.GetComponentInChildren<Tower>().chest > 0 && canShoot) {
            gameObject.GetComponentInChildren<CircleCollider2D>().enabled = true;
            tower.GetComponentInChildren <Tower>().minusChest(1);
            gameObject.GetComponentInChildren<Rigidbody2D>().AddForce(new Vector2(-20f, -2f), ForceMode2D.Impulse);
            readyToShoot = false;
        }
    }
    public void OnTriggerEnter2D(Collider2D col) {
        if (col.gameObject == ground) {
            gameObject.GetComponentInChildren<Rigidbody2D>().velocity = new Vector2(0f, 0f);
            gameObject.transform.position = startPosition;
            timeToShoot = timeToShootGun;
            readyToShoot = true;
        }
        if (col.gameObject.tag == "Enemy") {
            col.gameObject.GetComponentInChildren<BaseAllEnemyInterface>().dieFromWeapon();
            gameObject.GetComponentInChildren<Rigidbody2D>().velocity = new Vector2(0f, 0f);
            gameObject.transform.position = startPosition;
            timeToShoot = timeToShootGun;
            readyToShoot = true;
        }
    }
}
