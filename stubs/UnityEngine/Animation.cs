// Part of a stand-in of the Unity engine for running the game's scripts headless: animation. No
// pose is computed and no clip data exists. Animator keeps its parameters (by name hash) and the
// state last asked for by Play/CrossFade; that state's normalizedTime grows with game time as if
// every state lasted one second (times Animator.speed), so code waiting for a state to finish
// goes on. An Animator knows no layers by name (GetLayerIndex answers -1) and no clips. Animation
// keeps the clips added to it and plays one for its length on the frame clock.
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
    public class AnimationEvent
    {
        public string functionName { get; set; } = "";

        public Object objectReferenceParameter { get; set; }
    }

    public class AnimationClip : Object
    {
        public float length { get; set; }

        public AnimationEvent[] events { get; set; } = new AnimationEvent[0];
    }

    public class RuntimeAnimatorController : Object
    {
        public virtual AnimationClip[] animationClips { get { return new AnimationClip[0]; } }
    }

    public class AnimationClipPair
    {
        public AnimationClip originalClip;
        public AnimationClip overrideClip;
    }

    /// <summary>Pairs each clip of the wrapped controller with its replacement.</summary>
    public class AnimatorOverrideController : RuntimeAnimatorController
    {
        private RuntimeAnimatorController wrapped;
        private AnimationClipPair[] pairs = new AnimationClipPair[0];

        public RuntimeAnimatorController runtimeAnimatorController
        {
            get { return wrapped; }
            set
            {
                wrapped = value;
                var original = value == null ? new AnimationClip[0] : value.animationClips;
                pairs = Array.ConvertAll(original, clip => new AnimationClipPair { originalClip = clip, overrideClip = clip });
            }
        }

        /// <summary>A copy: changes count once assigned back.</summary>
        public AnimationClipPair[] clips
        {
            get { return Array.ConvertAll(pairs, p => new AnimationClipPair { originalClip = p.originalClip, overrideClip = p.overrideClip }); }
            set { pairs = value ?? new AnimationClipPair[0]; }
        }

        public override AnimationClip[] animationClips { get { return Array.ConvertAll(pairs, p => p.overrideClip ?? p.originalClip); } }
    }

    public struct AnimatorStateInfo
    {
        private readonly int nameHash;

        internal AnimatorStateInfo(int nameHash, float normalizedTime)
        {
            this.nameHash = nameHash;
            this.normalizedTime = normalizedTime;
        }

        public bool IsName(string name) { return nameHash != 0 && Animator.StringToHash(name) == nameHash; }

        public float normalizedTime { get; private set; }

        /// <summary>Every state counts as one second long.</summary>
        public float length { get { return 1f; } }
    }

    public struct AnimatorClipInfo
    {
        public AnimationClip clip { get { return null; } }
    }

    public class Animator : Behaviour
    {
        private readonly Dictionary<int, object> parameters = new Dictionary<int, object>();
        private int stateHash;
        private float stateStartTime;
        private float stateStartNormalized;

        public RuntimeAnimatorController runtimeAnimatorController { get; set; }

        public float speed { get; set; } = 1f;

        public bool applyRootMotion { get; set; }

        public bool isInitialized { get { return runtimeAnimatorController != null && gameObject.activeInHierarchy; } }

        /// <summary>A stable hash of the name (FNV-1a over UTF-8).</summary>
        public static int StringToHash(string name)
        {
            uint hash = 2166136261;
            foreach (var b in Encoding.UTF8.GetBytes(name ?? "")) hash = (hash ^ b) * 16777619;
            return (int)hash;
        }

        private T Get<T>(int id) { return parameters.TryGetValue(id, out var value) && value is T t ? t : default(T); }

        public void SetInteger(string name, int value) { parameters[StringToHash(name)] = value; }

        public void SetInteger(int id, int value) { parameters[id] = value; }

        public int GetInteger(int id) { return Get<int>(id); }

        public void SetFloat(string name, float value) { parameters[StringToHash(name)] = value; }

        public void SetFloat(int id, float value) { parameters[id] = value; }

        public float GetFloat(string name) { return Get<float>(StringToHash(name)); }

        public float GetFloat(int id) { return Get<float>(id); }

        public void SetBool(string name, bool value) { parameters[StringToHash(name)] = value; }

        public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity) { Play(StringToHash(stateName), layer, normalizedTime); }

        public void Play(int stateNameHash, int layer = -1, float normalizedTime = float.NegativeInfinity)
        {
            stateHash = stateNameHash;
            stateStartTime = Time.time;
            stateStartNormalized = float.IsNegativeInfinity(normalizedTime) ? 0f : normalizedTime;
        }

        public void CrossFade(string stateName, float transitionDuration, int layer = -1, float normalizedTime = float.NegativeInfinity)
        {
            Play(stateName, layer, normalizedTime);
        }

        public void CrossFade(int stateNameHash, float transitionDuration, int layer = -1, float normalizedTime = float.NegativeInfinity)
        {
            Play(stateNameHash, layer, normalizedTime);
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo(stateHash, stateStartNormalized + (Time.time - stateStartTime) * speed);
        }

        public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex) { return new AnimatorClipInfo[0]; }

        public int GetLayerIndex(string layerName) { return -1; }

        public void SetLayerWeight(int layerIndex, float weight) { }

        /// <summary>Back to no state and no parameters.</summary>
        public void Rebind()
        {
            parameters.Clear();
            stateHash = 0;
        }
    }

    public sealed class AnimationState
    {
        public float time { get; set; }

        public float length { get; set; }

        public float speed { get; set; } = 1f;

        internal float startTime = -1f;
    }

    /// <summary>
    /// Keeps the clips added to it, each with a state. Play starts a state; it counts as playing
    /// until its length has passed at its speed on the frame clock. No pose is computed.
    /// </summary>
    public sealed class Animation : Behaviour
    {
        private readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        public AnimationClip clip { get; set; }

        public AnimationState this[string name] { get { AnimationState state; return states.TryGetValue(name, out state) ? state : null; } }

        public bool isPlaying
        {
            get
            {
                foreach (var state in states.Values)
                    if (state.startTime >= 0f && (Time.time - state.startTime) * state.speed < state.length) return true;
                return false;
            }
        }

        public void AddClip(AnimationClip clip, string newName) { states[newName] = new AnimationState { length = clip != null ? clip.length : 0f }; }

        public bool Play() { return clip != null && Play(clip.name); }

        public bool Play(string animation)
        {
            var state = this[animation];
            if (state == null) return false;
            foreach (var other in states.Values) other.startTime = -1f;
            state.time = 0f;
            state.startTime = Time.time;
            return true;
        }

        public void Stop() { foreach (var state in states.Values) state.startTime = -1f; }
    }
}
