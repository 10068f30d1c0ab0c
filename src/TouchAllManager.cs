using UnityEngine;

public class TouchAllManager : MonoBehaviour
{
    public TouchInterfaceManager touchEnemy;

    /// <summary>
    /// LONGTUP is not handled, so it returns the previously cached handler, or null on the first
    /// call.
    /// </summary>
    public TouchInterfaceManager getTouchEnemy(TypeDieEnemy typeDieEnemy)
    {
        switch (typeDieEnemy)
        {
            case TypeDieEnemy.TUP:
                {
                    touchEnemy = new TouchTup();
                    break;
                }
            case TypeDieEnemy.GROUND:
                {
                    touchEnemy = new TouchTupAndMove();
                    break;
                }
            case TypeDieEnemy.TUPGROUND:
                {
                    touchEnemy = new TouchAndGround();
                    break;
                }
            case TypeDieEnemy.TUPSEVERAL:
                {
                    touchEnemy = new TouchSeveralTup();
                    break;
                }

        }
        return touchEnemy;
    }


}
