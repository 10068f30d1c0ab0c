/*
 * Fires an arrow in an arc for five chest points per shot and returns it to its start pose when it
 * lands. Update counts down a reload timer, then fires with a random impulse when canShoot allows,
 * and spins the arrow in flight. Touching the ground resets it, and touching an enemy kills that
 * enemy.
 */
using UnityEngine;

public class Arrow : MonoBehaviour
{
    public int a;
    public int b;

    public GameObject ground;
    public GameObject tower;

    public Vector3 startPosition;
    public Quaternion startRotation;

    private float time;
    private float timeToShoot;
    private bool readyToShoot;
	private float timeToShootArrow;

    public bool canShoot;

    // Use this for initialization
    void Start ()
    {
        readyToShoot = true;
	    ground = GameObject.Find("Ground");
	    tower = GameObject.Find("Tower");
	    // Seconds between landing and the next shot; a stored 3 gives 7.
	    timeToShootArrow = 10 - PlayerPrefs.GetInt("TimeToShowArrow");

        gameObject.GetComponentInChildren<Rigidbody2D>().gravityScale = 0;
        gameObject.GetComponentInChildren<PolygonCollider2D>().enabled = false;
    }

    // Update is called once per frame
    void Update ()
    {
        init();
    }

    private void init()
    {
        // timeToShoot starts at 0, so the first frame only drives it negative and firing can begin
        // on the next frame.
        if (timeToShoot >= 0)
        {
            timeToShoot -= Time.deltaTime;
            gameObject.GetComponentInChildren<PolygonCollider2D>().enabled = false;
        }
        else if (readyToShoot && tower.GetComponentInChildren<Tower>().chest > 4 && canShoot)
        {
            gameObject.GetComponentInChildren<PolygonCollider2D>().enabled = true;

            tower.GetComponentInChildren<Tower>().minusChest(5);
            // Integer Random.Range excludes the maximum, so a is 8 or 9 and b is 7 or 8.
            a = Random.Range(8, 10);
            b = Random.Range(7, 9);
            gameObject.GetComponentInChildren<Rigidbody2D>().gravityScale = 1;
            gameObject.GetComponentInChildren<Rigidbody2D>().AddForce(new Vector2(-a, b), ForceMode2D.Impulse);
            readyToShoot = false;
        }
        if (!readyToShoot)
        {
            // The arrow spins only in flight; a=9 and b=8 turn it 34 degrees per second.
            gameObject.transform.rotation *= Quaternion.Euler(0, 0, (a+b)*2 * Time.deltaTime);
        }
    }

    public void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject == ground)
        {
            gameObject.GetComponentInChildren<Rigidbody2D>().velocity = new Vector2(0, 0);
            gameObject.GetComponentInChildren<Rigidbody2D>().gravityScale = 0;
            gameObject.transform.position = startPosition;
            gameObject.transform.rotation = startRotation;
            timeToShoot = timeToShootArrow;
            readyToShoot = true;
        }
        if (col.gameObject.tag == "Enemy")
        {
            col.gameObject.GetComponentInChildren<BaseAllEnemyInterface>().dieFromWeapon();
        }
    }
}
