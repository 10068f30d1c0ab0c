/*
 * A bomb that destroys itself about three seconds after Start. If it touches the tower first, it
 * takes 500 health once and shows the boom sprite, frozen in place with its collider off.
 */
using UnityEngine;

public class UFOBomb : MonoBehaviour
{
    public GameObject tower;
    public Sprite boom;
    private float time;
    // Start is called before the first frame update
    void Start()
    {
        tower = GameObject.Find("Tower");
        time = 3f;
    }

    // Update is called once per frame
    void Update()
    {
        die();
    }

    public void OnTriggerEnter2D(Collider2D col)
    {
        // Matches only the Tower object itself, so a hit on one of its child colliders does not
        // count.
        if(col.gameObject == tower)
        {
            tower.GetComponentInChildren<Tower>().minusHealPoint(500);
            gameObject.GetComponentInChildren<SpriteRenderer>().sprite = boom;
            gameObject.GetComponentInChildren<Rigidbody2D>().gravityScale = 0;
            gameObject.GetComponentInChildren<Rigidbody2D>().velocity = new Vector2(0, 0);
            gameObject.GetComponentInChildren<CircleCollider2D>().enabled = false;
        }
        
    }

    private void die()
    {
        if (time >= 0)
        {
            time -= Time.deltaTime;
        }
        else
        {
            Destroy(gameObject);
        }
    }
}
