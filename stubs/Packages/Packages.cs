// Stand-ins for outside packages that no registry serves: Unity's video player
// (UnityEngine.Video, plays nothing), CodeStage Anti-Cheat's obscured values (plain values here,
// converting both ways as the game uses them), the two Unity.VisualScripting extension methods the
// game calls, and the OSET ad SDK's listener interfaces (no ad is shown).
using System;
using UnityEngine;

namespace UnityEngine.Video
{
    public sealed class VideoClip : Object { public double length { get; set; } = 1; }

    public class VideoPlayer : Behaviour
    {
        double startedAt = double.NaN;
        public VideoClip clip { get; set; }
        public RenderTexture targetTexture { get; set; } = new RenderTexture(1, 1, 0);
        public bool isLooping { get; set; }
        public bool isPlaying => !double.IsNaN(startedAt);
        public double time => double.IsNaN(startedAt) ? 0 : Math.Min(Time.unscaledTime - startedAt, clip?.length ?? 0);
        /// <summary>
        /// Play here only stamps the start time. From then on, time follows unscaled time up to the
        /// clip length, and isPlaying stays true past the end, where Unity stops a clip that
        /// doesn't loop.
        /// </summary>
        public void Play() { startedAt = Time.unscaledTime; }
        public void Stop() { startedAt = double.NaN; }
        /// <summary>
        /// Pause does nothing here, whereas Unity's pauses playback; isPlaying and time keep
        /// running.
        /// </summary>
        public void Pause() { }
    }
}

namespace CodeStage.AntiCheat.ObscuredTypes
{
    [Serializable]
    public struct ObscuredInt : IEquatable<ObscuredInt>, IComparable<ObscuredInt>
    {
        public int value;
        public static implicit operator ObscuredInt(int v) => new ObscuredInt { value = v };
        public static implicit operator int(ObscuredInt v) => v.value;
        public static ObscuredInt operator ++(ObscuredInt v) => v.value + 1;
        public static ObscuredInt operator --(ObscuredInt v) => v.value - 1;
        public bool Equals(ObscuredInt o) => value == o.value;
        public int CompareTo(ObscuredInt o) => value.CompareTo(o.value);
        public override bool Equals(object o) => o is ObscuredInt i && i.value == value;
        public override int GetHashCode() => value;
        public override string ToString() => value.ToString();
        public string ToString(string format) => value.ToString(format);
    }

    [Serializable]
    public struct ObscuredBool : IEquatable<ObscuredBool>
    {
        public bool value;
        public static implicit operator ObscuredBool(bool v) => new ObscuredBool { value = v };
        public static implicit operator bool(ObscuredBool v) => v.value;
        public bool Equals(ObscuredBool o) => value == o.value;
        public override bool Equals(object o) => o is ObscuredBool b && b.value == value;
        public override int GetHashCode() => value ? 1 : 0;
        public override string ToString() => value.ToString();
    }
}

public interface ISplashListener { void OnShow(); void OnError(string code, string message); void OnClick(); void OnClose(); }
public interface IInsertListener { void OnShow(); void OnError(string code, string message); void OnClick(); void OnClose(); }
public interface IInitResultListener { void OnError(string message); void OnSuccess(); }

namespace Unity.VisualScripting
{
    public static class ComponentHolderProtocol
    {
        public static T AddComponent<T>(this UnityEngine.Object holder) where T : Component => holder.GameObject().AddComponent<T>();
        public static GameObject GameObject(this UnityEngine.Object holder) => holder as GameObject ?? (holder as Component)?.gameObject;
    }
}
