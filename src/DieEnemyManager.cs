/*
 * Turns a death type into a new death-handler object, stores it in dieEnemy and returns it.
 */
using UnityEngine;

public class DieEnemyManager : MonoBehaviour
{
    public DieEnemyInterface dieEnemy;

    public DieEnemyInterface getDieEnemy(TypeDieEnemy typeDieEnemy)
    {
        // TUP and TUPSEVERAL both get DieFromTup. Any type without a case returns whatever the
        // field already holds.
        switch (typeDieEnemy)
        {
            case TypeDieEnemy.TUP:
                {
                    dieEnemy = new DieFromTup();
                    break;
                }
            case TypeDieEnemy.GROUND:
                {
                    dieEnemy = new DieFromGround();
                    break;
                }
            case TypeDieEnemy.TUPGROUND:
                {
                    dieEnemy = new DieFromTupGround();
                    break;
                }
            case TypeDieEnemy.TUPSEVERAL:
                {
                    dieEnemy = new DieFromTup();
                    break;
                }
        }
        return dieEnemy;
    }

    
}
