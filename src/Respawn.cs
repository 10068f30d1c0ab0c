/*
 * Returns a new MeleeWarriorsModel on every call, whatever enemy asks for one.
 */
using UnityEngine;

public class Respawn : MonoBehaviour
{
    public BaseAllEnemyModel respawn()
    {
        return new MeleeWarriorsModel();
    }
}
