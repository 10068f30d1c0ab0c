/*
 * Shared start flag, set by SawButton and cleared by each weapon.
 */
using UnityEngine;

public class WeaponInterface : MonoBehaviour {
    public bool start;
}
