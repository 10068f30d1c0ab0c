/*
 * Returns a new movement strategy for a move type and stores it in moveEnemy. A type without a
 * case returns the field's current value.
 */
using UnityEngine;

public class MoveEnemyManager 
{
    public MoveEnemyInterface moveEnemy;
    public MoveEnemyInterface getMoveEnemy(TypeMoveEnemy typeEnemyMove)
    {
        switch (typeEnemyMove)
        {
            case TypeMoveEnemy.MOVEGROUND:
                {
                    moveEnemy = new MoveGround();
                    break;
                }
            case TypeMoveEnemy.MOVEFLY:
                {
                    moveEnemy = new MoveFly();
                    break;
                }

        }
        return moveEnemy;
    }
}
