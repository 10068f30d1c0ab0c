/*
 * Pushed right once with a 15-unit impulse at start. On touching the tower, it takes 50 health
 * from it and destroys itself.
 */
using UnityEngine;

public class bullet : MonoBehaviour {

    GameObject tower;
	void Start () {
        tower = GameObject.Find("Tower");
        GetComponentInChildren<Rigidbody2D>().AddForce(new Vector2(15f, 0f),ForceMode2D.Impulse);
	}
	
	void Update () {
        
	}

    public void OnTriggerEnter2D(Collider2D col)
    {
        if(col.gameObject == tower)
        {
            tower.GetComponentInChildren<Tower>().minusHealPoint(50);

            Destroy(gameObject);
        }
    } 

}
