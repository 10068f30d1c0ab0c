/*
 * Plays an Animator state, chosen by animation type, on the first Animator found on the enemy or
 * its children. Each case uses a fixed state name (Run, Die, Attack, Drop or Tup), which has to
 * match a state in that Animator's controller. Animator.Play switches to the state at once, with
 * no transition blending.
 */
using UnityEngine;

public class SwitchAnimations
{
    public void switchAnimation(TypeSwitchAnimations typeAnimation, GameObject enemy)
    {
        // A type without a case leaves the animation as it is.
        switch (typeAnimation)
        {
            case TypeSwitchAnimations.MOVE:
                {
                    enemy.GetComponentInChildren<Animator>().Play("Run");
                    break;
                }
            case TypeSwitchAnimations.DIE:
                {
                    enemy.GetComponentInChildren<Animator>().Play("Die");
                    break;
                }
            case TypeSwitchAnimations.ATTACK:
                {
                    enemy.GetComponentInChildren<Animator>().Play("Attack");
                    break;
                }
            case TypeSwitchAnimations.DROP:
                {
                    enemy.GetComponentInChildren<Animator>().Play("Drop");
                    break;
                }
            case TypeSwitchAnimations.TUP:
                {
                    enemy.GetComponentInChildren<Animator>().Play("Tup");
                    break;
                }
        }
    }
}
