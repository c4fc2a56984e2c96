// The battle scene's map, 地图: a parallax background whose layers (blank art) slide by their factors
// as the camera moves, and what the camera carries for it (ParallaxCamera, the follow's smoothing).
using System.Reflection;
using UnityEngine;

public static partial class Scenes
{
    /// <summary>The map's layers, far to near, and their parallax factors (1 moves with the camera).</summary>
    public static readonly (string name, float factor)[] 地图层 = { ("远景", 0.8f), ("中景", 0.5f), ("近景", 0.2f) };

    /// <summary>镜头跟随脚本's smoothing, an Inspector value the script leaves at 0 (a camera that never moves).</summary>
    public const float 镜头平滑速度 = 5;

    static partial void 布置地图(GameObject 相机)
    {
        var 跟随 = 相机.GetComponent<镜头跟随脚本>();
        typeof(镜头跟随脚本).GetField("smoothSpeed", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(跟随, 镜头平滑速度);

        var 地图 = new GameObject("地图").AddComponent<ParallaxBackground>();
        地图.parallaxCamera = 相机.AddComponent<ParallaxCamera>();
        foreach (var (name, factor) in 地图层)
        {
            var 层 = Pools.Under(new GameObject(name, typeof(SpriteRenderer), typeof(ParallaxLayer)), 地图.gameObject);
            层.GetComponent<SpriteRenderer>().sprite = new Sprite { name = name };
            层.GetComponent<ParallaxLayer>().parallaxFactor = factor;
        }
    }
}
