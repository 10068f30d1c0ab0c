/*
 * Maps a damage type to a new attack strategy, then stores and returns it. Any other type returns
 * the strategy stored earlier, or null if there is none.
 */
using UnityEngine;

public class EnemyAttackManager : MonoBehaviour
{
    public EnemyAttackInterface enemyAttack;
    



    public EnemyAttackInterface getAttack(TypeDemageEnemy typeDemageEnemy)
    {
        switch (typeDemageEnemy)
        {
            case TypeDemageEnemy.MELEE:
                enemyAttack = new EnemyAttackMelee();
                break;
            case TypeDemageEnemy.EXSPLOSION:
                enemyAttack = new EnemyAttackExplosion();
                break;
        }
        return enemyAttack;
    }
}
