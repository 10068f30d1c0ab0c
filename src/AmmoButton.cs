/*
 * Flips the gun and arrow between firing and idle together, swapping this button's image to match;
 * Start forces both idle, and each OnOrOF call toggles all three.
 */
using UnityEngine;
using UnityEngine.UI;

public class AmmoButton : MonoBehaviour
{
    /// <summary>
    /// True means the next OnOrOF call enables shooting, so it is the inverse of the current firing
    /// state.
    /// </summary>
    public bool onAttack;

    public Sprite onAttackSprite;
    public Sprite offAttackSprite;

    public GameObject gun;
    public GameObject arrow;
	// Use this for initialization
	void Start ()
	{
        gun = GameObject.Find("Gun");
        arrow = GameObject.Find("Arrow");
	    gun.GetComponentInChildren<Gun>().canShoot = false;
        arrow.GetComponentInChildren<Arrow>().canShoot = false;
        gameObject.GetComponentInChildren<Image>().sprite = offAttackSprite;
        onAttack = true;
	}

    public void OnOrOF()
    {
        if (onAttack)
        {
            gameObject.GetComponentInChildren<Image>().sprite = onAttackSprite;
            gun.GetComponentInChildren<Gun>().canShoot = true;
            arrow.GetComponentInChildren<Arrow>().canShoot = true;
            onAttack = false;
        }
        else
        {
            gameObject.GetComponentInChildren<Image>().sprite = offAttackSprite;
            gun.GetComponentInChildren<Gun>().canShoot = false;
            arrow.GetComponentInChildren<Arrow>().canShoot = false;
            onAttack = true;
        }
    }
}
