/*
 * Picks RuntimeAnimatorController assets from lists filled in the inspector. Each enemy picker
 * returns a random entry from its own list, while the boss pick follows the level number that
 * Start reads from PlayerPrefs.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChoseAnimatorController : MonoBehaviour
{
    public List<RuntimeAnimatorController> animControlletCircle;
    public List<RuntimeAnimatorController> animNinja;
    public List<RuntimeAnimatorController> animGiant;
    public List<RuntimeAnimatorController> animJetPack;
    public List<RuntimeAnimatorController> animRobotEye;
    public List<RuntimeAnimatorController> animMeleeWarrior;
    public List<RuntimeAnimatorController> animBoss;

    private int levelNow;
    // Start is called before the first frame update
    void Start()
    {
        // A missing "GameLevel" key gives 0, which choseBossLevel sends to its default case.
        levelNow = PlayerPrefs.GetInt("GameLevel");
    }

    public RuntimeAnimatorController choseCircleMeleeWarrior()
    {
        // Integer Random.Range excludes its upper bound, so the index runs from 0 to Count-1; each
        // list needs at least one entry.
        return animControlletCircle[UnityEngine.Random.Range(0, animControlletCircle.Count)];
    }

    public RuntimeAnimatorController choseNinja()
    {
        return animNinja[UnityEngine.Random.Range(0, animNinja.Count)];
    }

    public RuntimeAnimatorController choseGiant()
    {
        return animGiant[UnityEngine.Random.Range(0, animGiant.Count)];
    }

    public RuntimeAnimatorController choseJetPack()
    {
        return animJetPack[UnityEngine.Random.Range(0, animJetPack.Count)];
    }

    public RuntimeAnimatorController choseMeleeWarrior()
    {
        return animMeleeWarrior[UnityEngine.Random.Range(0, animMeleeWarrior.Count)];
    }

    public RuntimeAnimatorController choseRobotEye()
    {
        return animRobotEye[UnityEngine.Random.Range(0, animRobotEye.Count)];
    }

    public RuntimeAnimatorController choseBossLevel()
    {
        // Levels 1 to 4 pick animBoss entries 0 to 3, so level 3 gives animBoss[2]; any other
        // level gets index 0.
        switch (levelNow)
        {
            case 1:
                return animBoss[0];
            case 2:
                return animBoss[1];
            case 3:
                return animBoss[2];
            case 4:
                return animBoss[3];
            default:
                return animBoss[0];
        }
    }
}
