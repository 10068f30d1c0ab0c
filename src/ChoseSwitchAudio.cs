using System.Collections.Generic;
using UnityEngine;

public class ChoseSwitchAudio :MonoBehaviour{

    public List<AudioClip> meleeWarrior;
    public List<AudioClip> giantWarrior;
    public List<AudioClip> circleWarrior;
    public List<AudioClip> boomWarrior;
    public List<AudioClip> jetPack;
    
    /// <summary>
    /// Each chooser returns a random clip from its list; an empty list throws, since
    /// Random.Range(0, 0) gives 0 and index 0 is out of range.
    /// </summary>
    public AudioClip choseMeleeWarrior()
    {
        // The int overload of Random.Range excludes the max, so every index from 0 to Count-1 can
        // be picked.
        AudioClip returnAudio = meleeWarrior[Random.Range(0, meleeWarrior.Count)];
        return  returnAudio;
    }

    public AudioClip choseGiantWarrior()
    {
        AudioClip returnAudio = giantWarrior[Random.Range(0, giantWarrior.Count)];
        return returnAudio;
    }

    public AudioClip choseCircleMeleeWarrior()
    {
        AudioClip returnAudio = circleWarrior[Random.Range(0, circleWarrior.Count)];
        return returnAudio;
    }

    public AudioClip choseBoomWarrior()
    {
        AudioClip returnAudio = boomWarrior[Random.Range(0, boomWarrior.Count)];
        return returnAudio;
    }

    public AudioClip choseJetPack()
    {
        AudioClip returnAudio = jetPack[Random.Range(0, jetPack.Count)];
        return returnAudio;
    }







}
