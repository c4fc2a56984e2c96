// Stand-in for Unity's Animator: states named after their clips, Play with layer and normalized time,
// speed, normalized time advancing with the clip's length, clip events calling their method on the
// object's scripts when play passes their time, transitions with exit time, and the default state
// again after the Animator is disabled. A state with no clip plays a blank one-second
// clip with no events, since the art is not here.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class AnimationEvent
    {
        public float time;
        public string functionName;
        public int intParameter;
        public float floatParameter;
        public string stringParameter;
        public Object objectReferenceParameter;
    }

    public class Motion : Object { }

    public sealed class AnimationClip : Motion
    {
        public float length { get; set; } = 1;
        public float frameRate { get; set; } = 60;
        public bool isLooping { get; set; }
        public bool legacy { get; set; }
        readonly List<AnimationEvent> eventList = new List<AnimationEvent>();
        public AnimationEvent[] events { get => eventList.ToArray(); set { eventList.Clear(); eventList.AddRange(value); } }
        public void AddEvent(AnimationEvent e) => eventList.Add(e);
    }

    public class RuntimeAnimatorController : Object
    {
        public AnimationClip[] animationClips { get; set; } = new AnimationClip[0];
        /// <summary>Host side: the controller's transitions with exit time, state to next state when the state's clip ends.</summary>
        public Dictionary<string, string> exitTransitions { get; } = new Dictionary<string, string>();
    }

    public struct AnimatorStateInfo
    {
        internal string state;
        public float normalizedTime { get; internal set; }
        public float length { get; internal set; }
        public float speed { get; internal set; }
        public bool loop { get; internal set; }
        public int shortNameHash => Animator.StringToHash(state);
        public int fullPathHash => Animator.StringToHash("Base Layer." + state);
        public bool IsName(string name) => name == state || name == "Base Layer." + state;
    }

    public struct AnimatorClipInfo
    {
        public AnimationClip clip { get; internal set; }
        public float weight { get; internal set; }
    }

    public enum AnimatorUpdateMode { Normal, AnimatePhysics, UnscaledTime }

    public class Animator : Behaviour
    {
        RuntimeAnimatorController controller;
        readonly Dictionary<string, AnimationClip> blanks = new Dictionary<string, AnimationClip>();
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        string state;
        AnimationClip clip;
        float normalized, firedUpTo;

        public RuntimeAnimatorController runtimeAnimatorController { get => controller; set => controller = value; }
        public float speed { get; set; } = 1;
        public AnimatorUpdateMode updateMode { get; set; }
        public bool applyRootMotion { get; set; }
        public bool keepAnimatorStateOnDisable { get; set; }

        public static int StringToHash(string name) => name == null ? 0 : name.GetHashCode();

        AnimationClip ClipFor(string name)
        {
            var c = controller?.animationClips.FirstOrDefault(x => x != null && x.name == name);
            if (c != null) return c;
            if (!blanks.TryGetValue(name, out c)) blanks[name] = c = new AnimationClip { name = name };
            return c;
        }

        public void Play(string stateName) => Play(stateName, -1, float.NegativeInfinity);
        public void Play(string stateName, int layer) => Play(stateName, layer, float.NegativeInfinity);
        public void Play(string stateName, int layer, float normalizedTime)
        {
            // As in Unity, playing the state already playing without a time keeps its place.
            if (stateName == state && float.IsNegativeInfinity(normalizedTime)) return;
            state = stateName;
            clip = ClipFor(stateName);
            normalized = float.IsNegativeInfinity(normalizedTime) ? 0 : normalizedTime;
            // Events at the very start of the clip fire with the next update.
            firedUpTo = normalized == 0 ? -1e-6f : normalized;
        }

        // An animator with a controller starts in its default state, the controller's first clip.
        void EnsureState()
        {
            if (state == null && controller != null && controller.animationClips.Length > 0) Play(controller.animationClips[0].name, 0, 0);
        }
        public void CrossFade(string stateName, float duration, int layer = -1, float normalizedTime = float.NegativeInfinity) => Play(stateName, layer, normalizedTime);
        public void Rebind() { state = null; clip = null; normalized = 0; firedUpTo = 0; }
        // As in Unity, a disabled Animator goes back to its default state unless told to keep it.
        void OnDisable() { if (!keepAnimatorStateOnDisable) Rebind(); }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { EnsureState(); return StateInfo(); }
        AnimatorStateInfo StateInfo() => new AnimatorStateInfo
        {
            state = state, normalizedTime = normalized, length = clip?.length ?? 0, speed = speed, loop = clip?.isLooping ?? false,
        };
        public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex) { EnsureState(); return ClipInfo(); }
        AnimatorClipInfo[] ClipInfo() =>
            clip == null ? new AnimatorClipInfo[0] : new[] { new AnimatorClipInfo { clip = clip, weight = 1 } };
        public bool IsInTransition(int layerIndex) => false;

        public void SetTrigger(string name) => parameters[name] = true;
        public void ResetTrigger(string name) => parameters.Remove(name);
        public void SetBool(string name, bool value) => parameters[name] = value;
        public bool GetBool(string name) => parameters.TryGetValue(name, out var v) && (bool)v;
        public void SetFloat(string name, float value) => parameters[name] = value;
        public float GetFloat(string name) => parameters.TryGetValue(name, out var v) ? (float)v : 0;
        public void SetInteger(string name, int value) => parameters[name] = value;
        public int GetInteger(string name) => parameters.TryGetValue(name, out var v) ? (int)v : 0;

        internal void Tick(float dt)
        {
            EnsureState();
            if (clip == null || clip.length <= 0) return;
            normalized += dt * speed / clip.length;
            float from = firedUpTo;
            firedUpTo = normalized;
            var playing = clip;
            Fire(from, normalized);
            // A state whose clip has ended goes on by its transition with exit time, if it has one.
            if (ReferenceEquals(clip, playing) && !playing.isLooping && normalized >= 1 && !destroyed && isActiveAndEnabled
                && controller != null && controller.exitTransitions.TryGetValue(state, out var next))
                Play(next, 0, 0);
        }

        // Fires the events whose time lies in (from, to], in clip time, wrapping for looping clips.
        void Fire(float from, float to)
        {
            var playing = clip;
            if (playing.events.Length == 0 || to <= from) return;
            foreach (var cycle in Enumerable.Range((int)Math.Floor(Math.Max(from, 0)), (int)Math.Floor(to) - (int)Math.Floor(Math.Max(from, 0)) + 1))
            {
                if (cycle > 0 && !playing.isLooping) break;
                foreach (var e in playing.events.OrderBy(e => e.time))
                {
                    float at = cycle + e.time / playing.length;
                    if (at > from && at <= to)
                    {
                        Invoke(e);
                        if (!ReferenceEquals(clip, playing) || destroyed || !isActiveAndEnabled) return;
                    }
                }
            }
        }

        void Invoke(AnimationEvent e)
        {
            var receivers = gameObject.GetComponents<MonoBehaviour>().Where(m => Engine.FindMethod(m.GetType(), e.functionName) != null).ToList();
            if (receivers.Count == 0)
            {
                Debug.LogError("'" + gameObject.name + "' AnimationEvent '" + e.functionName + "' on animation '" + clip.name + "' has no receiver!");
                return;
            }
            foreach (var m in receivers)
            {
                var ps = Engine.FindMethod(m.GetType(), e.functionName).GetParameters();
                object arg = ps.Length == 0 ? null : ps[0].ParameterType == typeof(int) ? e.intParameter
                    : ps[0].ParameterType == typeof(float) ? e.floatParameter : ps[0].ParameterType == typeof(string) ? e.stringParameter
                    : ps[0].ParameterType == typeof(AnimationEvent) ? e : (object)e.objectReferenceParameter;
                Engine.Message(m, e.functionName, arg);
            }
        }
    }
}
