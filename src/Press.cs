/*
 * Drops a press from near y 25 to below y 8.25 at 20 units per second, then raises it back above
 * 25. It does this once per start request while the tower has energy. Its collider is on only from
 * the bottom of the drop until it is back up. The tower's useWeapon flag is false for that same
 * span, and the return trip spends one energy point.
 */
using UnityEngine;

public class Press : WeaponInterface {
    private int speed;
    private float startPosition;
    private float endPosition;
    private int score;
    private GameObject tower;
    public bool moveUP;
    // Use this for initialization
    void Start()
    {
        startPosition = 8.25f;
        endPosition = 25f;
        speed = 20;
        // Starts one unit under endPosition, so the first descent of 15.75 units takes about 0.8
        // seconds.
        gameObject.transform.position = new Vector2(1.75f, endPosition - 1);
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
        if (start && tower.GetComponentInChildren<Tower>().energyPointTower >= 1) {
            // When moveUP is true the press is descending, because position.y decreases here.
            if (moveUP)
            {
                gameObject.transform.position -= new Vector3(0f, speed * Time.deltaTime, 0f);
                if (gameObject.transform.position.y < startPosition)
                {
                    gameObject.GetComponentInChildren<BoxCollider2D>().enabled = true;
                    moveUP = false;
                    tower.GetComponentInChildren<Tower>().useWeapon = false;
                }
            }
            else
            {
                gameObject.transform.position += new Vector3(0f, speed * Time.deltaTime, 0f);
                // The position is not snapped, so the press rests just above 25. Later drops are
                // about 16.75 units, roughly 0.84 seconds.
                if (gameObject.transform.position.y > endPosition)
                {
                    moveUP = true;
                    tower.GetComponentInChildren<Tower>().minusENergyPoint(1);
                    start = false;
                    tower.GetComponentInChildren<Tower>().useWeapon = true;
                    gameObject.GetComponentInChildren<BoxCollider2D>().enabled = false;
                }
            }
        }
        else {
            if (start)
            {
                start = false;
            }
        }
    }
    /// <summary>
    /// This fires on each physics step an enemy stays inside, so every enemy under the rising press
    /// dies, not only those that enter.
    /// </summary>
    public void OnTriggerStay2D(Collider2D col)
    {
        if (col.gameObject.tag == "Enemy")
        {
            col.gameObject.GetComponentInChildren<BaseAllEnemyInterface>().dieFromWeapon();
        }
    }
}
