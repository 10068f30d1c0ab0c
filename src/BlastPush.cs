/*
 * Kills any object tagged Enemy that enters this object's trigger collider.
 */
using UnityEngine;

public class BlastPush : MonoBehaviour
{
    public void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Enemy")
        {
            col.gameObject.GetComponentInChildren<BaseAllEnemyInterface>().dieFromWeapon();
        }
    }
}
