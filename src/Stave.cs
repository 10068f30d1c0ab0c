/*
 * Raises a stave from y -2 to y 2.83 at 6 units per second, then lowers it at 1.5 units per second
 * back below -2. It does this once per start request while the tower has energy. The collider and
 * a false useWeapon flag cover only the slow descent, about 4.83 / 1.5 ≈ 3.2 seconds, which
 * follows a rise of about 0.8 seconds. Finishing the descent spends one energy point.
 */
using UnityEngine;

public class Stave : WeaponInterface {
    private int speed;
    private float startPosition;
    private float endPosition;
    private int score;
    private GameObject tower;
    public bool moveUP;
    // Use this for initialization
    void Start()
    {
        startPosition = -2f;
        endPosition = 2.83f;
        speed = 6;
        gameObject.transform.position = new Vector2(0.6f, startPosition);
        score = 2;
        tower = GameObject.Find("Tower");
        moveUP = true;
        gameObject.GetComponentInChildren<BoxCollider2D>().enabled = false;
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
            // When moveUP is true the stave is rising, and the sound is started here if it is
            // idle.
            if (moveUP)
            {
                if (!gameObject.GetComponentInChildren<AudioSource>().isPlaying)
                {
                    gameObject.GetComponentInChildren<AudioSource>().Play();
                }
                gameObject.transform.position += new Vector3(0f, speed * Time.deltaTime, 0f);
                if (gameObject.transform.position.y >= endPosition)
                {
                    gameObject.GetComponentInChildren<BoxCollider2D>().enabled = true;
                    moveUP = false;
                    tower.GetComponentInChildren<Tower>().useWeapon = false;
                }
            }
            else
            {
                // The descent uses a fixed 1.5 instead of speed, which makes it four times slower
                // than the rise.
                gameObject.transform.position -= new Vector3(0f, 1.5f * Time.deltaTime, 0f);
                if (gameObject.transform.position.y < startPosition)
                {
                    moveUP = true;
                    tower.GetComponentInChildren<Tower>().minusENergyPoint(1);
                    start = false;
                    tower.GetComponentInChildren<Tower>().useWeapon = true;
                    gameObject.GetComponentInChildren<BoxCollider2D>().enabled = false;
                }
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
    /// <summary>
    /// This fires only while the collider is on, so enemies die only during the descent.
    /// </summary>
    public void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Enemy")
        {
            col.gameObject.GetComponentInChildren<BaseAllEnemyInterface>().dieFromWeapon();
        }
    }

}
