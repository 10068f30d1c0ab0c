/*
 * Holds sprite lists filled in the Unity Inspector, one list per achievement, and returns one
 * sprite from a chosen list. Each getter is a plain index into its own list, so the caller decides
 * which stage of an achievement to show by the number it passes. Nothing is computed or cached
 * here, and the class never writes to the lists itself.
 */
using System.Collections.Generic;
using UnityEngine;

public class AchievementImage : MonoBehaviour
{
    /// <summary>
    /// Every list follows the same rule: valid indices are 0 to Count-1, and any other value makes
    /// the getter throw ArgumentOutOfRangeException.
    /// </summary>
    public List<Sprite> destroyRedEnemies;
    public List<Sprite> destroyNinja;
    public List<Sprite> destroyEnemies;
    public List<Sprite> destroyFlyEnemies;
    public List<Sprite> destroyRedGiants;
    public List<Sprite> destroyBoomEnemies;
    public List<Sprite> destroyUFO;
    public List<Sprite> destroyCircle;
    /// <summary>
    /// The four level-score lists use the same indexing as the kill lists; for example, a list of
    /// three sprites accepts 0, 1 or 2.
    /// </summary>
    public List<Sprite> scoreForLevlePlant;
    public List<Sprite> scoreForLevleForrest;
    public List<Sprite> scoreForLevleSnow;
    public List<Sprite> scoreForLevleHell;
    public List<Sprite> useTenCow;
    public List<Sprite> useSaw;
    public List<Sprite> useLaser;
    public List<Sprite> useElectroDoor;
    public List<Sprite> destroyMyCastle;

    //kills red enemy
    public Sprite getSpriteDestroyRedEnemies(int value)
    {
        // Index 0 returns the first sprite in the list.
        return destroyRedEnemies[value];
    }
        
    //kills Ninja
    public Sprite getSpriteDestroyNinja(int value )
    {
        return destroyNinja[value];
    }

    //kills Enemy All
    public Sprite getSpriteDestroyEnemies(int value)
    {
        return destroyEnemies[value];
    }

    //kills FlyEnemies
    public Sprite getSpriteDestroyFlyEnemies(int value)
    {
        return destroyFlyEnemies[value];
    }

    //kills Red Giants
    public Sprite getSpriteDestroyRedGiants(int value)
    {
        return destroyRedGiants[value];
    }

    //kills Boom Enemies
    public Sprite getSpriteDestroyBoomEnemies(int value)
    {
        return destroyBoomEnemies[value];
    }

    //kills UFO
    public Sprite getSpriteDestroyUFO(int value)
    {
        return destroyUFO[value];
    }

    //kills CircleMeleeWarrior
    public Sprite getSpriteDestroyCircle(int value)
    {
        return destroyCircle[value];
    }

    //Get score for first Levle
    public Sprite getscoreForLevlePlant(int value)
    {
        return scoreForLevlePlant[value];
    }

    //Get score for second Levle
    public Sprite getscoreForLevleForrest(int value)
    {
        return scoreForLevleForrest[value];
    }

    //Get score for third Levle
    public Sprite getscoreForLevleSnow(int value)
    {
        return scoreForLevleSnow[value];
    }

    //Get score for fourth Levle
    public Sprite getscoreForLevleHell(int value)
    {
        return scoreForLevleHell[value];
    }

    //Use 10 cow
    public Sprite getUseCow(int value)
    {
        // The getter name differs from the list it reads; it returns from useTenCow.
        return useTenCow[value];
    }

    //Use CrazySaw
    public Sprite getUseSaw(int value)
    {
        return useSaw[value];
    }

    //Use Laser
    public Sprite getUseLaser(int value)
    {
        return useLaser[value];
    }

    //Use Electro door
    public Sprite getUseDoor(int value)
    {
        return useElectroDoor[value];
    }

    //Destroy your castle
    public Sprite getCountDieCastle(int value)
    {
        // The getter name differs from the list it reads; it returns from destroyMyCastle.
        return destroyMyCastle[value];
    }
}
