/*
 * Drives a skill effect from animation events. B动画事件 receives a trigger-frame number and reads the
 * name of the clip playing on layer 0 of 特效动画 to pick a frame table. Each handled frame spawns
 * attack or grab boxes placed relative to 特效底座 and mirrored by 攻击方向, spawns pure effects, moves
 * the effect, or triggers screen shake and radial blur. The strings tested by 命中回调 and 抓取回调 match
 * the last argument given to one attack box and one grab box. The only state kept here is 一技能是否命中,
 * which links frame 0 of "一技能火" to the hit callback.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

public class 白面具特效脚本 : 攻击特效脚本
{
    /// <summary>
    /// Limits the follow-up move in 命中回调 to one per "一技能火" cast: frame 0 of that clip resets it to
    /// false, and the first matching hit callback sets it to true.
    /// </summary>
    public bool 一技能是否命中=false;

    /// <summary>
    /// GetCurrentAnimatorClipInfo(0)[0] needs a clip playing on layer 0, or the index throws. Clip
    /// names and frame numbers with no case fall through and do nothing. Case labels match by
    /// value, so frame 11 is its own event placed between 1 and 2, not an alias of either.
    /// </summary>
    protected override void B动画事件(int 触发帧)
    {
        // Matching is on the exact clip name, so renaming a clip in the animator silently disables
        // its frame table.
        switch (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name)
        {
            case "普攻手里剑":
                switch (触发帧)
                {
                    case 1:
                        // The box centre is offset 4.5 along the facing direction. For example,
                        // with the base at x = 0, 攻击方向 = 1 puts the centre at x = 4.5 and 攻击方向 =
                        // −1 puts it at x = −4.5. The box is 16 by 1.6 and does not follow the
                        // base after it is spawned.
                        生成攻击框(new Vector2(特效底座.transform.position.x + 4.5f * 攻击方向, 特效底座.transform.position.y),
                                "不跟随", new Vector2(16f, 1.6f),  "普攻", 绑定角色, this, new[] {0f, 9f}, 0.2f, 100, 0,
                                "普攻", "击飞", 6, "空中受击1", "击飞", 10, "空中受击1", "击飞", 10, "空中受击1", "暂无", 0,
                                "受击动作", "", "水平击退", 1, 1, 15f, 12f, "暂无", 3.5f * 攻击方向, 0.1f,20f,
                                0f,0f,"暂无",1,0,"斩击",1,"暂无","暂无");
                        // Only the first normal-attack frame shakes the screen. Frame 2 spawns its
                        // box without a shake.
                        战斗通用事件.Instance.屏幕抖动("", 2);

                        break;

                    case 2:
                        // The second hit sits slightly further out (4.8 instead of 4.5) in a
                        // narrower 14-wide box. Several numeric arguments and one string slot
                        // differ from frame 1, where "暂无" becomes "单次".
                        生成攻击框(new Vector2(特效底座.transform.position.x + 4.8f * 攻击方向, 特效底座.transform.position.y),
                                "不跟随", new Vector2(14f, 1.7f),  "普攻", 绑定角色, this, new[] {0f, 8f}, 0.2f, 120, 0,
                                "普攻", "击飞", 11, "空中受击1", "击飞", 13, "空中受击1", "击飞", 13, "空中受击1", "暂无", 0,
                                "受击动作", "", "水平击退", 1, 1, 10f, 15f, "暂无", 3.5f * 攻击方向, 0.1f,20f,
                                0.1f,0f,"单次",1,1,"斩击",1,"暂无","暂无");

                        break;
                }

                break;
            
            
            case "一技能火":
                switch (触发帧)
                {
                    case 0:
                        // Frame 0 moves the effect and sets the two flags before any box exists.
                        // The boxes of frames 1, 11, 2 and 3 read 特效底座's position at the moment
                        // each of those frames fires.
                        水平移动(16f, 32f);
                        特效限位 = true;
                        是否飞行物 = true;
                        // The flag is reset at the start of every cast. Without this reset, the
                        // move in 命中回调 would fire only on the first cast ever.
                        一技能是否命中 = false;
                        break;


                    case 1:
                        // The minus sign puts this box one unit behind the base. For example, base
                        // x = 10 and 攻击方向 = 1 give a centre x of 9. The frame also leaves a
                        // "一技能火坑" effect from 技能预制体[2] at the base, so that array needs at least
                        // three entries.
                        生成攻击框(new Vector2(特效底座.transform.position.x - 1 * 攻击方向, 特效底座.transform.position.y),
                            "不跟随", new Vector2(9f, 3f), "一技能", 绑定角色, this, new[] { 0f, 10f }, 0.15f, 100, 1,
                            "一技能", "浮空", 3.5f, "空中受击1", "击飞", 5, "空中受击1", "击飞", 5, "空中受击1", "暂无", 0,
                            "受击动作", "", "水平击退", 2, 1, 10f, 10f, "中心吸附", 2.5f * 攻击方向, 0.1f,35f,
                            0f,0f,"单次",1,0,"属性",1,"暂无","暂无");
                        生成纯特效(绑定角色.技能预制体[2], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y),
                            new Vector2(1f, 1f), 攻击方向, "一技能火坑", "不跟随", this);
                        break;

                    case 11:
                        // This is the only box that passes "一技能命中" as its last argument, which is
                        // the string 命中回调 tests. Hits from this box can therefore trigger the
                        // one-time extra move. It is 8 by 3, slightly smaller than frame 1's box.
                        生成攻击框(new Vector2(特效底座.transform.position.x - 1 * 攻击方向, 特效底座.transform.position.y),
                            "不跟随", new Vector2(8, 3), "一技能", 绑定角色, this, new[] { 0f, 10f }, 0.15f, 100, 1,
                            "一技能", "浮空", 3.5f, "空中受击1", "击飞", 5, "空中受击1", "击飞", 5, "空中受击1", "暂无", 0,
                            "受击动作", "", "水平击退", 2, 1, 10f, 10f, "中心吸附", 1.5f * 攻击方向, 0.1f,35f,
                            0f,0f,"单次",1,0,"属性",1,"暂无","一技能命中");
                        生成纯特效(绑定角色.技能预制体[2], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y),
                            new Vector2(1f, 1f), 攻击方向, "一技能火坑", "不跟随", this);
                        break;

                    case 2:
                        // Multiplying the offset by 0f centres the box exactly on the base for
                        // either direction. The box shrinks further to 7 by 2.5.
                        生成攻击框(new Vector2(特效底座.transform.position.x - 0f * 攻击方向, 特效底座.transform.position.y),
                            "不跟随", new Vector2(7, 2.5f), "一技能", 绑定角色, this, new[] { 0f, 10f }, 0.15f, 150, 1,
                            "一技能", "浮空", 4.5f, "空中受击1", "击飞", 5, "空中受击1", "击飞", 5, "空中受击1", "暂无", 0,
                            "受击动作", "", "水平击退", 1, 1, 10f, 10f, "中心吸附", 0.2f * 攻击方向, 0.1f,35f,
                            0f,0f,"单次",1,0,"属性",1,"暂无","暂无");
                        生成纯特效(绑定角色.技能预制体[2], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y),
                            new Vector2(1f, 1f), 攻击方向, "一技能火坑", "不跟随", this);
                        break;

                    case 3:
                        // The closing hit spawns no pit effect. Where the earlier frames pass "浮空"
                        // and "中心吸附", it passes "击飞" and "暂无".
                        生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y),
                            "不跟随", new Vector2(6f, 2.5f), "一技能", 绑定角色, this, new[] { 0f, 10f }, 0.2f, 150, 1,
                            "一技能", "击飞", 14f, "空中受击1", "击飞", 16, "空中受击1", "击飞", 16, "空中受击1", "暂无", 0,
                            "受击动作", "", "水平击退", 1, 1, 5f, 10, "暂无", 1.5f * 攻击方向, 0.1f,15f,
                            0.13f,0.0f,"单次",2,0,"属性",1,"暂无","暂无");
                        break;
                }

                break;

            //强化技能火
            
            case "一技能强化火":
                switch (触发帧)
                {
                    case 0:
                        // The strengthened fire follows the same frame pattern with larger boxes
                        // and "一技能火坑大" pits. It has no frame 11 and does not reset 一技能是否命中, so
                        // none of its boxes passes "一技能命中" and it never reaches the move in 命中回调.
                        水平移动(17.5f, 25f);
                        特效限位 = true;
                        是否飞行物 = true;
                        break;
                    case 1:
                        生成攻击框(new Vector2(特效底座.transform.position.x - 2 * 攻击方向, 特效底座.transform.position.y),
                            "不跟随", new Vector2(11f, 4.5f), "一技能", 绑定角色, this, new[] { 0f, 10f }, 0.15f, 120, 1,
                            "一技能", "浮空", 3.7f, "空中受击1", "击飞", 5, "空中受击1", "击飞", 5, "空中受击1", "暂无", 0,
                            "受击动作", "", "水平击退", 2, 1, 10f, 10f, "中心吸附", 3 * 攻击方向, 0.1f,25f,
                            0f,0f,"单次",1,0,"属性",1,"暂无","暂无");
                        生成纯特效(绑定角色.技能预制体[2], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y),
                            new Vector2(1f, 1f), 攻击方向, "一技能火坑大", "不跟随", this);
                        break;

                    case 2:
                        生成攻击框(new Vector2(特效底座.transform.position.x - 2 * 攻击方向, 特效底座.transform.position.y),
                            "不跟随", new Vector2(12, 4.5f), "一技能", 绑定角色, this, new[] { 0f, 10f }, 0.15f, 180, 1,
                            "一技能", "浮空", 4.7f, "空中受击1", "击飞", 5, "空中受击1", "击飞", 5, "空中受击1", "暂无", 0,
                            "受击动作", "", "水平击退", 2, 1, 10f, 10f, "中心吸附", 2.5f * 攻击方向, 0.1f,35f,
                            0f,0f,"单次",1,0,"属性",1,"暂无","暂无");
                        生成纯特效(绑定角色.技能预制体[2], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y),
                            new Vector2(1f, 1f), 攻击方向, "一技能火坑大", "不跟随", this);
                        break;

                    case 3:
                        生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y),
                            "不跟随", new Vector2(8f, 3.5f), "一技能", 绑定角色, this, new[] { 0f, 10f }, 0.2f, 180, 1,
                            "一技能", "击飞", 14f, "空中受击1", "击飞", 15, "空中受击1", "击飞", 15, "空中受击1", "暂无", 0,
                            "受击动作", "", "水平击退", 1, 1, 5f, 10, "暂无", 2.5f * 攻击方向, 0.1f,35f,
                            0.16f,0.0f,"单次",2,0,"属性",1,"暂无","暂无");
                        break;
                }

                break;
            
            
            case "普攻起爆符":
                switch (触发帧)
                {
                    
                    case 1:
                    // Frame 1 shakes the screen, spawns the box, then blurs. The blur call
                    // requires Camera.main to exist and to carry a RadialBlur component, because
                    // GetComponent returns null otherwise and the call would throw.
                    战斗通用事件.Instance.屏幕抖动("", 2);
                        生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                            "不跟随", new Vector2(8f, 2.2f), "一技能", 绑定角色, this, new[] { 0f, 6 }, 0.2f, 200, 0,
                            "普攻", "击飞", 6, "空中受击1", "击飞", 10, "空中受击1", "击飞", 10, "空中受击1", "击飞", 10,
                            "空中受击1", "白面具二技能抓取", "水平击退", 0, 1, 10f, 10f, "暂无", 0 * 攻击方向, 0.1f,15f,
                            0.1f,0.0f,"暂无",1,1,"属性",1,"闪红","暂无");
                        (UnityEngine.Camera.main).GetComponent<RadialBlur>().径向模糊(3f, 0.5f);
                        break;

                    case 2:
                        // This box uses the same geometry as frame 1 (8 by 2.2, centred on the
                        // base). Only some numeric arguments differ, and frame 2 adds no shake or
                        // blur.
                        生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                            "不跟随", new Vector2(8f, 2.2f), "一技能", 绑定角色, this, new[] { 0f, 6 }, 0.2f, 250, 0,
                            "普攻", "击飞", 13, "空中受击1", "击飞", 14, "空中受击1", "击飞", 14, "空中受击1", "击飞", 10,
                            "空中受击1", "白面具二技能抓取", "水平击退", 0, 1, 10f, 10f, "暂无", 0 * 攻击方向, 0.1f,15f,
                            0.13f,0.0f,"暂无",1,1,"属性",1,"闪红","暂无");
                        break;
                }
                break;

            case "组合技风":
                switch (触发帧)
                {
                    case 0:
                        // This combo frame sets only 特效限位. Unlike the fire skills, it makes no
                        // movement call.
                        特效限位 = true;
                        break;


                    case 1:
                        生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                                 "不跟随", new Vector2(14, 3), "一技能", 绑定角色, this, new[] {0f, 9}, 0.1f, 80, 1,
                                 "一技能", "浮空", 3.5f, "空中受击1", "击飞", 5, "空中受击1", "击飞", 5,
                                 "空中受击1", "暂无", 0, "受击动作", "", "暂无", 1, 1, 10f, 10f, "中心吸附",
                                 0f * 攻击方向, 0.1f,15f,
                        0f,0f,"单次",1,0,"暂无",1,"暂无","暂无");


                        break;

                    case 2:
                        // This box fills the extra reaction slot that frame 1 leaves as "暂无", 0
                        // with "击飞", 5. It passes "空中受击1", "白面具抓取" where frame 1 passes "受击动作",
                        // "".
                        生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                            "不跟随", new Vector2(14, 3), "一技能", 绑定角色, this, new[] { 0f, 9 }, 0.1f, 100, 1, "一技能",
                            "浮空", 4.5f, "空中受击1", "击飞", 5, "空中受击1", "击飞", 5, "空中受击1", "击飞", 5, "空中受击1",
                            "白面具抓取", "暂无", 1, 1, 10f, 10f, "中心吸附", 0f * 攻击方向, 0.1f,15f,
                            0f,0f,"单次",2,0,"暂无",1,"暂无","暂无");


                        break;
                }

                break;

            case "组合技火":
                switch (触发帧)
                {
                    case 0:
                        特效限位 = true;
                        break;

                    case 1:
                        生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                            "不跟随", new Vector2(15.5f, 3.5f), "一技能", 绑定角色, this, new[] {0, 10f}, 0.1f, 140, 1,
                            "一技能", "浮空", 5f, "空中受击1", "击飞", 5, "空中受击1", "击飞", 5, "空中受击1", "暂无", 0,
                            "受击动作", "", "暂无", 1, 1, 10f, 10f, "中心吸附", 0f * 攻击方向, 0.1f,15f,
                      0f,0f,"单次",2,0,"属性",1,"暂无","暂无");
                        break;

                    case 11:
                        // The filter is spawned through 绑定角色 rather than this effect. It is placed
                        // at the main camera's position with "跟随相机", and the character is passed
                        // as the last argument instead of this.
                        绑定角色.生成纯特效(绑定角色.技能预制体[2],
                            new Vector2(Camera.main.transform.position.x, Camera.main.transform.position.y),
                            new Vector2(1f, 1f), 攻击方向, "组合技滤镜", "跟随相机",绑定角色);
                        (UnityEngine.Camera.main).GetComponent<RadialBlur>().径向模糊(3.5f, 0.5f);
                        战斗通用事件.Instance.屏幕抖动("", 1);
                        break;

                    case 2:
                        生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                            "不跟随", new Vector2(15.5f, 3.5f), "一技能", 绑定角色, this, new[] { 0f, 10f }, 0.2f, 250, 1,
                            "一技能", "击飞", 15f, "空中受击1", "击飞", 16, "空中受击1", "击飞", 16, "空中受击1", "暂无", 0,
                            "受击动作", "", "水平击退", 1, 1, 5f, 10, "暂无", 0f * 攻击方向, 0.1f,15f,
                            0.1f,0.0f,"暂无",2,0,"属性",1,"暂无","暂无");
                        break;
                }

                break;

            //奥义技
            
            case "奥义特效":
                switch (触发帧)
                {
                    case 1:
                        // Both finisher boxes use "跟随底座" instead of "不跟随" and sit exactly on the
                        // base. They are the widest boxes in this class, at 36 and 38.
                        生成攻击框(new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y),
                            "跟随底座", new Vector2(36, 5.5f), "奥义1段", 绑定角色, this, new[] { 0f, 15 }, 0.2f, 130,
                            1, "奥义", "击飞", 2, "空中受击1", "击飞", 5, "空中受击1", "击飞", 5, "空中受击1", "暂无", 0,
                            "受击动作", "", "暂无", 0, 1, 1f, 15f, "暂无", 0 * 攻击方向, 0f,0,
                            0f,0.0f,"暂无",2,1,"属性",2,"暂无","暂无");
                        break;

                    case 2:
                        生成攻击框(new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y),
                            "跟随底座", new Vector2(38, 5.5f), "奥义2段", 绑定角色, this, new[] { 0f, 15 }, 0.2f, 280,
                            1, "奥义", "击飞", 5, "空中受击1", "击飞", 5, "空中受击1", "击飞", 5, "空中受击1", "暂无", 0,
                            "受击动作", "", "水平击退", 0, 1, 5f, 15f, "暂无", 0f * 攻击方向, 0f,0,
                            0.2f,0.0f,"暂无",2,1,"属性",2,"闪白","暂无");
                        break;
                }

                break;


            case "小奥义黑棒":
                switch (触发帧)
                {
                    case 0:
                        特效限位 = true;
                        break;


                    case 1:
                        // This clip spawns a grab box through 生成抓取框 instead of an attack box. Its
                        // last argument "彩蛋检测" is the string 抓取回调 tests.
                        生成抓取框(new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), "跟随底座",
                            new Vector2(14, 3), "奥义", 绑定角色, this, new[] { 0f, 8 }, 0.2f, 500, 2, "奥义", true,
                            "白面具抓取", "固定抓取", 0.1f, "躺地", 3, "白面具抓取", 攻击方向 * 0, "暂无", 2, 1, 15f, 5f,
                            0f, 0f, "单次", 2,1, "暂无",1,"闪黑","暂无", "彩蛋检测");
                        break;

                    case 2:
                        // The sound plays in the same frame as the second box, just before it is
                        // spawned.
                        播放音效(1);
                        生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                            "不跟随", new Vector2(8f, 2.2f), "奥义", 绑定角色, this, new[] { 0f, 5 }, 0.15f, 100,
                            1, "奥义", "击飞", 8f, "空中受击1", "击飞", 10, "空中受击1", "击飞", 10, "空中受击1",
                            "击飞", 15, "空中受击1", "白面具抓取", "水平击退", 1, 1, 10f, 10f, "暂无", 0 * 攻击方向,
                            0.1f,15f,0.15f,0.0f,"单次",2,0,"暂无",1,"闪黑","暂无");
                        break;
                }

                break;

        }
    }

    /// <summary>
    /// Only the "一技能命中" effect is handled, and only while the flag is false. For example, when
    /// several targets are hit in one cast, the first callback sets the flag and calls 水平移动(1.5f,
    /// 20), and every later callback in that cast does nothing. 特效绑定角色 and 命中目标 are not used.
    /// </summary>
    public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        if (回调效果 == "一技能命中" && 一技能是否命中==false)
        {
            一技能是否命中=true;
            水平移动(1.5f, 20);
        }
    }

    /// <summary>
    /// Reacts only to "彩蛋检测" and identifies the grabbed target by its parent object's name. A
    /// target with no parent transform would make .name throw. The two checks are independent, but
    /// a single name can match at most one of them.
    /// </summary>
    public override void 抓取回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        if (回调效果 == "彩蛋检测")
        {
            // Unity's Instantiate appends "(Clone)" to the prefab name. The check therefore
            // matches only spawned copies whose object name has not been changed afterwards.
            if ((命中目标.transform.parent).name=="疾风卡(Clone)")
            {
                显示UI脚本.Instance.字幕显示("卡卡西！", 2);
            }
            if (命中目标.transform.parent.name == "九鸣(Clone)")
            {
                显示UI脚本.Instance.字幕显示("白费力气…", 2);
            }
        }
    }
}
