// Stand-in for UnityEngine's Animator (the engine is not available here): records parameters and speed; a trigger moves to the state the host mapped it to (by default the state of the same name), whose normalized time advances with scaled time.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum AnimatorCullingMode { AlwaysAnimate, CullUpdateTransforms }

    public class RuntimeAnimatorController : Object { }

    public class AnimationClip : Object { }

    public struct AnimatorStateInfo
    {
        string name, tag;

        internal AnimatorStateInfo(string name, string tag, float length, float normalizedTime)
        {
            this.name = name;
            this.tag = tag;
            this.length = length;
            this.normalizedTime = normalizedTime;
        }

        public float length { get; }
        public float normalizedTime { get; }
        public int shortNameHash { get { return name == null ? 0 : Animator.StringToHash(name); } }
        public bool IsName(string stateName) { return stateName == name; }
        public bool IsTag(string stateTag) { return stateTag == tag; }
    }

    public class Animator : Behaviour
    {
        static readonly Dictionary<string, int> hashes = new Dictionary<string, int>();
        static readonly List<string> hashNames = new List<string> { null };

        // Distinct names get distinct ids, numbered from 1 in the order first seen; 0 is never a name.
        public static int StringToHash(string name)
        {
            lock (hashes)
            {
                if (!hashes.TryGetValue(name, out int id))
                {
                    id = hashNames.Count;
                    hashes[name] = id;
                    hashNames.Add(name);
                }
                return id;
            }
        }

        readonly Dictionary<string, string> triggerStates = new Dictionary<string, string>();
        readonly Dictionary<string, float> stateLengths = new Dictionary<string, float>();
        readonly Dictionary<string, string> stateTags = new Dictionary<string, string>();
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        RuntimeAnimatorController controller;
        float animatorSpeed = 1f;
        string state;
        float stateSeconds, lastTime = Time.time;

        // Every trigger set, by name, in order (for the host and the tests).
        public readonly List<string> firedTriggers = new List<string>();

        public AnimatorCullingMode cullingMode;

        // Host set-up: which state a trigger leads to, and a state's clip length (1 second unless set) and tag.
        public void mapTrigger(string trigger, string stateName) { triggerStates[trigger] = stateName; }
        public void setStateLength(string stateName, float seconds) { stateLengths[stateName] = seconds; }
        public void setStateTag(string stateName, string tag) { stateTags[stateName] = tag; }

        void advance()
        {
            stateSeconds += (Time.time - lastTime) * animatorSpeed;
            lastTime = Time.time;
        }

        public float speed
        {
            get { return animatorSpeed; }
            set { advance(); animatorSpeed = value; }
        }

        // Swapping the controller rebinds the Animator: parameters and the current state start over.
        public RuntimeAnimatorController runtimeAnimatorController
        {
            get { return controller; }
            set { controller = value; floats.Clear(); state = null; stateSeconds = 0f; lastTime = Time.time; }
        }

        public void SetFloat(string name, float value) { floats[name] = value; }

        // The transition runs at once and consumes the trigger; an id that no name was hashed to changes nothing.
        public void SetTrigger(int id)
        {
            string name;
            lock (hashes) name = id > 0 && id < hashNames.Count ? hashNames[id] : null;
            if (name != null) SetTrigger(name);
        }

        public void SetTrigger(string name)
        {
            firedTriggers.Add(name);
            state = triggerStates.TryGetValue(name, out string mapped) ? mapped : name;
            stateSeconds = 0f;
            lastTime = Time.time;
        }

        // SetTrigger consumes each trigger at once, so none is ever left pending to clear.
        public void ResetTrigger(int id) { }
        public void ResetTrigger(string name) { }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            advance();
            float length = state != null && stateLengths.TryGetValue(state, out float l) ? l : 1f;
            string tag = state != null && stateTags.TryGetValue(state, out string t) ? t : "";
            return new AnimatorStateInfo(state, tag, length, stateSeconds / length);
        }
    }
}
