/*
 * Gives the scene one static access point for crowd and appeal sounds; each public method plays
 * its assigned InAudio node attached to this component's GameObject.
 */
using UnityEngine;

public class MatchSounds : MonoBehaviour
{
    public static MatchSounds instance;

    public InAudioNode gameMusic;
    public InAudioNode howazzat;
    public InAudioNode crowdBoundary;
    public InAudioNode randomCrowdChatter;
    public InAudioNode crowdMissOoh;
    public InAudioNode crowdCenturyClapping;

    void Awake()
    {
        // Every Awake overwrites instance, so when several MatchSounds exist the last one to wake
        // is the one reached through the static field.
        instance = this;         
    }

    public void howazzatSound()
    {
        InAudio.Play(gameObject, howazzat); 
    }

    public void crowdBoundaryCheer()
    {
        InAudio.Play(gameObject, crowdBoundary);
    }

    public void crowdChatter()
    {
        InAudio.Play(gameObject, randomCrowdChatter);
    }

    public void crowdOooh()
    {
        InAudio.Play(gameObject, crowdMissOoh);
    }

    public void crowdClapping()
    {
        InAudio.Play(gameObject, crowdCenturyClapping);
    }

}
