/*
 * Practice battles are started through Host, with keys held via Input.SetKey while frames are
 * stepped, to check camera clamping at the map edges, parallax layer motion, forwarding of ad
 * error callbacks, and recycling of pooled hit sound players. Each engine test ends by asserting
 * that the exceptions list inherited from GameTest is empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[Collection("engine")]
public class RestTests : GameTest
{
    /// <summary>A practice battle of <paramref name="own"/> against <paramref name="enemy"/>, started.</summary>
    static Host Battle(Type own, Type enemy) => Battle("演练模式", () => Pools.Fighter(own), () => Pools.Fighter(enemy));

    [Fact]
    public void Camera_follows_a_far_walk_but_stays_inside_the_map_edges()
    {
        var host = Battle(typeof(三船), typeof(假人脚本));
        var 边缘 = 战斗通用事件.Instance.地图x轴边缘;
        const float 镜头边距 = 10; // 镜头跟随脚本's widthX
        var 相机 = Camera.main.transform;
        var 角色 = 全局管理脚本.Instance.己方角色实例.底座位置;
        float 最右 = float.MinValue, 最左 = float.MaxValue;
        // D is held for 300 frames while the largest camera x is tracked, so an overshoot past the
        // clamp is caught even if the camera settles back afterwards.
        for (int i = 0; i < 300; i++) { Input.SetKey(KeyCode.D, true); host.Frames(1); 最右 = Math.Max(最右, 相机.position.x); }
        Input.SetKey(KeyCode.D, false);
        // Two seconds after release give the camera time to finish following.
        host.Wait(2);
        Assert.Equal(边缘[1], 角色.position.x, 2);
        // The camera rests one margin inside the edge: with an edge at 50 it stops at 40.
        Assert.Equal(边缘[1] - 镜头边距, 相机.position.x, 2);
        Assert.True(最右 <= 边缘[1] - 镜头边距 + 1e-3, "camera went to " + 最右);

        // The walk left starts from the right edge, so it runs for 600 frames to reach the left
        // edge.
        for (int i = 0; i < 600; i++) { Input.SetKey(KeyCode.A, true); host.Frames(1); 最左 = Math.Min(最左, 相机.position.x); }
        Input.SetKey(KeyCode.A, false);
        host.Wait(2);
        Assert.Equal(边缘[0], 角色.position.x, 2);
        Assert.Equal(边缘[0] + 镜头边距, 相机.position.x, 2);
        Assert.True(最左 >= 边缘[0] + 镜头边距 - 1e-3, "camera went to " + 最左);
        Assert.Empty(exceptions);
    }

    [Fact]
    public void Parallax_layers_move_by_their_factor_of_the_camera_movement()
    {
        var host = Battle(typeof(三船), typeof(假人脚本));
        var 相机 = Camera.main.transform;
        var 层 = UnityEngine.Object.FindObjectsOfType<ParallaxLayer>();
        // Scenes.地图层 should yield exactly one ParallaxLayer per entry.
        Assert.Equal(Scenes.地图层.Length, 层.Length);
        float 相机起点 = 相机.position.x;
        var 层起点 = 层.Select(l => l.transform.localPosition.x).ToArray();

        host.Key(KeyCode.D, 120);
        host.Wait(1);
        float 相机位移 = 相机.position.x - 相机起点;
        // A displacement above 5 keeps the factor check below from passing trivially on a camera
        // that barely moved.
        Assert.True(相机位移 > 5, "camera moved " + 相机位移);
        // Each layer shifts by its factor times the camera shift: factor 0.5 and a camera shift of
        // 8 give a layer shift of 4.
        for (int i = 0; i < 层.Length; i++)
            Assert.Equal(层[i].parallaxFactor * 相机位移, 层[i].transform.localPosition.x - 层起点[i], 3);
        // Both factor lists are sorted, so the comparison does not depend on the order in which
        // FindObjectsOfType returns layers.
        Assert.Equal(Scenes.地图层.Select(l => l.factor).OrderBy(f => f), 层.Select(l => l.parallaxFactor).OrderBy(f => f));
        Assert.Empty(exceptions);
    }

    /// <summary>
    /// Records every callback as a string, in call order.
    /// </summary>
    class 监听 : ISplashListener, IInsertListener
    {
        public readonly List<string> 收到 = new List<string>();
        public void OnShow() => 收到.Add("show");
        /// <summary>
        /// Code and message are joined with "|", so an empty code leaves a leading "|".
        /// </summary>
        public void OnError(string code, string message) => 收到.Add(code + "|" + message);
        public void OnClick() => 收到.Add("click");
        public void OnClose() => 收到.Add("close");
    }

    [Fact]
    public void Ad_callbacks_forward_onError_to_their_listener_unchanged()
    {
        var 开屏 = new 监听();
        new SplashCallBack(开屏).onError("40020", "无广告填充");
        Assert.Equal(new[] { "40020|无广告填充" }, 开屏.收到);
        var 插屏 = new 监听();
        new InsertCallBack(插屏).onError("", "网络错误 timeout");
        Assert.Equal(new[] { "|网络错误 timeout" }, 插屏.收到);
    }

    [Fact]
    public void A_hit_takes_a_pooled_sound_player_that_returns_to_the_pool()
    {
        var host = Battle(typeof(三船), typeof(三船));
        var 敌方 = 全局管理脚本.Instance.敌方角色实例;
        int 血量 = 敌方.当前血量;
        host.Key(KeyCode.D, 60);
        Input.SetKey(KeyCode.J, true);
        GameObject 播放器 = null;
        // J is released after the first frame, and the loop stops at the first player whose clip
        // name starts with "三船命中", or after 120 frames.
        for (int i = 0; i < 120 && 播放器 == null; i++)
        {
            host.Frames(1);
            Input.SetKey(KeyCode.J, false);
            播放器 = UnityEngine.Object.FindObjectsOfType<音频销毁脚本>()
                .FirstOrDefault(p => p.GetComponent<AudioSource>().clip?.name.StartsWith("三船命中") == true)?.gameObject;
        }
        Assert.True(敌方.当前血量 < 血量, "no hit");
        Assert.NotNull(播放器);
        Assert.True(播放器.GetComponent<AudioSource>().isPlaying);
        Assert.Equal("音频播放器Pool", 播放器.transform.parent.name);

        // The wait runs 0.1 s past the clip length, so the player has finished and been returned.
        host.Wait(播放器.GetComponent<AudioSource>().clip.length + 0.1f);
        Assert.False(播放器.activeSelf);
        Assert.False(播放器.GetComponent<音频销毁脚本>().enabled);
        // Back in the pool: the players taken next include it, and no new one is made for it.
        var 预制体 = 音频管理脚本.Instance.音频播放器预制体;
        // Passing true also counts inactive players, which includes those sitting in the pool.
        int 数量 = UnityEngine.Object.FindObjectsOfType<音频销毁脚本>(true).Length;
        // The pool is drained of as many players as exist, so the returned player must be among
        // them, and the unchanged count shows no new player was made.
        var 取出 = Enumerable.Range(0, 数量).Select(_ => ObjectPool.Instance.GetObject(预制体)).ToList();
        Assert.Contains(播放器, 取出);
        Assert.Equal(数量, UnityEngine.Object.FindObjectsOfType<音频销毁脚本>(true).Length);
        Assert.Empty(exceptions);
    }
}
