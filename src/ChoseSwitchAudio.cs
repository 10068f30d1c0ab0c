/*
 * Returns a random clip from one of five clip lists filled in the Inspector, with one method for
 * each warrior type and one for the jet pack.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChoseSwitchAudio :MonoBehaviour{

    public List<AudioClip> meleeWarrior;
    public List<AudioClip> giantWarrior;
    public List<AudioClip> circleWarrior;
    public List<AudioClip> boomWarrior;
    public List<AudioClip> jetPack;
    
    public AudioClip choseMeleeWarrior()
    {
        // Random.Range with int arguments never returns the upper bound, so the index runs from 0
        // to Count-1. For an empty list Range returns 0, and indexing with it throws.
        return meleeWarrior[Random.Range(0, meleeWarrior.Count)];
    }

    public AudioClip choseGiantWarrior()
    {
        return giantWarrior[Random.Range(0, giantWarrior.Count)];
    }

    public AudioClip choseCircleMeleeWarrior()
    {
        return circleWarrior[Random.Range(0, circleWarrior.Count)];
    }

    public AudioClip choseBoomWarrior()
    {
        return boomWarrior[Random.Range(0, boomWarrior.Count)];
    }

    public AudioClip choseJetPack()
    {
        return jetPack[Random.Range(0, jetPack.Count)];
    }







}
