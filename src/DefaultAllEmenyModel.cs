/*
 * An enemy model that adds nothing to BaseAllEnemyModel and sets no values.
 */
using UnityEngine;

public class DefaultAllEmenyModel : BaseAllEnemyModel
{
    public DefaultAllEmenyModel()
    {
    }
}
