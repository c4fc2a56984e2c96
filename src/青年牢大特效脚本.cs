/*
 * Runs the hit effects for 青年牢大. Each frame it moves, and during the 老大召唤奇拉比 clip it pins 特效底座 to
 * the bound character's 底座位置. Animation events pass a frame index, and the current layer-0 clip
 * decides which 生成攻击框 boxes spawn. The two blue-ring boxes carry callback names that 命中回调 matches
 * to unlock a follow-up skill and record the target that was hit.
 */
using UnityEngine;

public class 青年牢大特效脚本 : 攻击特效脚本
{
    protected override void Update() 
    {
        Move();
        // Reading element [0] assumes layer 0 has a clip playing; an empty clip info array would
        // throw here.
        当前动画名 = 特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name;



        // This snap runs after Move(), so while this clip plays, Update leaves the base at the
        // character's base x and y, with z forced to 0.
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "老大召唤奇拉比")
        {
            //奇拉比需要跟随玩家底座
            特效底座.transform.position = new Vector3(绑定角色.底座位置.transform.position.x, 绑定角色.底座位置.transform.position.y, 0);
        }
    }
    /// <summary>
    /// Each block checks both the clip and 触发帧, so a frame index only spawns boxes for the clip
    /// that is currently playing.
    /// </summary>
    protected override void B动画事件(int 触发帧)
    {
        // The x offset is 0 * 攻击方向, so this 24 by 4.5 box is centred on the base whichever way the
        // attack faces; its last argument, "牢大蓝圈检测", is the name 命中回调 checks.
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "牢大蓝圈特效" && 触发帧 == 0)
        {
            生成攻击框(
                new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                "跟随底座", new Vector2(24, 4.5f), "检测",
                绑定角色,
                this,
                new float[] { 0, 11.8F },
                0.3f,
                0,
                1,
                "普攻", "检测", 0, "空中受击2", "检测", 0, "空中受击2", "检测", 0, "空中受击2",
                "暂无", 0, "受击动作", "",
                "暂无", 2, 1, 15, 5,
                "暂无", 0, 0, 0, 0, 0, "暂无", 2, 0, "暂无", 0, "暂无",
                "牢大蓝圈检测");
        }
        // Same box as the first ring; only the clip name and the "牢大蓝圈2检测" callback differ.
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "老大蓝圈2特效" && 触发帧 == 0)
        {
            生成攻击框(
                new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                "跟随底座", new Vector2(24, 4.5f), "检测",
                绑定角色,
                this,
                new float[] { 0, 11.8F },
                0.3f,
                0,
                1,
                "普攻", "检测", 0, "空中受击2", "检测", 0, "空中受击2", "检测", 0, "空中受击2",
                "暂无", 0, "受击动作", "",
                "暂无", 2, 1, 15, 5,
                "暂无", 0, 0, 0, 0, 0, "暂无", 2, 0, "暂无", 0, "暂无",
                "牢大蓝圈2检测");
        }


        // Frames 0 to 3 place a 10 by 2.5 box around the base: with the base at (0, 0) and 攻击方向 =
        // 1, the boxes land at (5, 0), (0, 1), (0, -1) and (-5, 0), and with 攻击方向 = -1 the first
        // and last swap sides.
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "老大召唤奇拉比")
        {
            if (触发帧 == 0)
            {
                生成攻击框(
                    new Vector2(特效底座.transform.position.x + 5 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座", new Vector2(10, 2.5f), "普攻",
                    绑定角色,
                    this,
                    new float[] { 0, 8.2F },
                    0.1f,
                    40,
                    1,
                    "普攻", "击飞", 4, "空中受击2", "僵直", 0.8f, "地面受击2", "击飞", 4, "空中受击2",
                    "暂无", 0, "受击动作", "",
                    "水平击退", 1, 1, 10, 10,
                    "暂无", 0 * 攻击方向, 0.1f, 20, 0, 0, "单次", 1, 0, "斩击", 1, "暂无", "暂无");
            }
            // Apart from position, frames 1 and 3 differ from frames 0 and 2 only in one late
            // argument, 1 instead of 0.
            if (触发帧 == 1)
            {
                生成攻击框(
                    new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y + 1),
                    "跟随底座", new Vector2(10, 2.5f), "普攻",
                    绑定角色,
                    this,
                    new float[] { 0, 8.2F },
                    0.1f,
                    40,
                    1,
                    "普攻", "击飞", 4, "空中受击2", "僵直", 0.8f, "地面受击2", "击飞", 4, "空中受击2",
                    "暂无", 0, "受击动作", "",
                   "水平击退", 1, 1, 10, 10,
                    "暂无", 0 * 攻击方向, 0.1f, 20, 0, 0, "单次", 1, 1, "斩击", 1, "暂无", "暂无");
            }
            if (触发帧 == 2)
            {
                生成攻击框(
                    new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y - 1),
                    "跟随底座", new Vector2(10, 2.5f), "普攻",
                    绑定角色,
                    this,
                    new float[] { 0, 8.2F },
                    0.1f,
                    40,
                    1,
                    "普攻", "击飞", 4, "空中受击2", "僵直", 0.8f, "地面受击2", "击飞", 4, "空中受击2",
                    "暂无", 0, "受击动作", "",
                    "水平击退", 1, 1, 10, 10,
                    "暂无", 0 * 攻击方向, 0.1f, 20, 0, 0, "单次", 1, 0, "斩击", 1, "暂无", "暂无");
            }
            if (触发帧 == 3)
            {
                生成攻击框(
                    new Vector2(特效底座.transform.position.x - 5 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座", new Vector2(10, 2.5f), "普攻",
                    绑定角色,
                    this,
                    new float[] { 0, 8.2F },
                    0.1f,
                    40,
                    1,
                    "普攻", "击飞", 4, "空中受击2", "僵直", 0.8f, "地面受击2", "击飞", 4, "空中受击2",
                    "暂无", 0, "受击动作", "",
                    "水平击退", 1, 1, 10, 10,
                    "暂无", 0 * 攻击方向, 0.1f, 20, 0, 0, "单次", 1, 1, "斩击", 1, "暂无", "暂无");
            }
        }                    


    }

    /// <summary>
    /// The bound character must carry a 青年牢大 component, because GetComponent's result is used
    /// directly. A hit only counts when the target's 受击状态 is "无".
    /// </summary>
    public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        if (回调效果 == "牢大蓝圈检测" && 命中目标.受击状态 == "无")
        {
            // The unlock and the stored target are set together, so each qualifying hit from
            // either ring overwrites 蓝圈检测目标.
            绑定角色.GetComponent<青年牢大>().牢大子技能解锁();
            绑定角色.GetComponent<青年牢大>().蓝圈检测目标 = 命中目标;
        }
        if (回调效果 == "牢大蓝圈2检测" && 命中目标.受击状态 == "无")
        {
            绑定角色.GetComponent<青年牢大>().牢大子技能二解锁();
            绑定角色.GetComponent<青年牢大>().蓝圈检测目标 = 命中目标;
        }
    }
}
