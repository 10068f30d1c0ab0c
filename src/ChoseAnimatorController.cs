using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Picks random animator controllers for each enemy type from lists set in the inspector.
/// </summary>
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
        // The level is read once at start; a change made later needs a restart to show here.
        levelNow = PlayerPrefs.GetInt("GameLevel");
    }

    public RuntimeAnimatorController choseCircleMeleeWarrior()
    {
        // Int Random.Range excludes Count, so every index is valid; an empty list throws.
        RuntimeAnimatorController animController = animControlletCircle[UnityEngine.Random.Range(0, animControlletCircle.Count)];
        return animController;
    }

    public RuntimeAnimatorController choseNinja()
    {
        RuntimeAnimatorController animController = animNinja[UnityEngine.Random.Range(0, animNinja.Count)];
        return animController;
    }

    public RuntimeAnimatorController choseGiant()
    {
        RuntimeAnimatorController animController = animGiant[UnityEngine.Random.Range(0, animGiant.Count)];
        return animController;
    }

    public RuntimeAnimatorController choseJetPack()
    {
        RuntimeAnimatorController animController = animJetPack[UnityEngine.Random.Range(0, animJetPack.Count)];
        return animController;
    }

    public RuntimeAnimatorController choseMeleeWarrior()
    {
        RuntimeAnimatorController animController = animMeleeWarrior[UnityEngine.Random.Range(0, animMeleeWarrior.Count)];
        return animController;
    }

    public RuntimeAnimatorController choseRobotEye()
    {
        RuntimeAnimatorController animController = animRobotEye[UnityEngine.Random.Range(0, animRobotEye.Count)];
        return animController;
    }

    public RuntimeAnimatorController choseBossLevel()
    {
        // Levels 1 to 4 use bosses 0 to 3, and any other level uses the first.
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
