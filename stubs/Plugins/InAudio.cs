// Stand-in for the InAudio sound plugin (there is no sound device here): Play and Stop play nothing; folder volumes are kept on the node.
using UnityEngine;

namespace InAudioSystem
{
    public class InAudio
    {
        public static void Play(GameObject gameObject, InAudioNode node)
        {
        }

        public static void Stop(GameObject gameObject, InAudioNode node, float fadeOutTime)
        {
        }

        public static void SetVolumeForAudioFolder(InAudioNode folder, float volume)
        {
            folder.volume = volume;
        }
    }

    // A sound or folder set in the Inspector; volume is the folder volume SetVolumeForAudioFolder keeps.
    public class InAudioNode : MonoBehaviour
    {
        public float volume = 1f;
    }
}

// Most game files call InAudio without `using InAudioSystem;`. These global names derive from the real types,
// and a global type wins over a using-imported one, so every file (with or without the using) finds exactly these.
public class InAudio : InAudioSystem.InAudio
{
}

public class InAudioNode : InAudioSystem.InAudioNode
{
}
