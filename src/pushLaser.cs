/*
 * Kills any object tagged Enemy that enters this object's trigger.
 */
using UnityEngine;

public class pushLaser : MonoBehaviour {

    public void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Enemy")
        {
            col.gameObject.GetComponentInChildren<BaseAllEnemyInterface>().dieFromWeapon();
        }
    }
}
