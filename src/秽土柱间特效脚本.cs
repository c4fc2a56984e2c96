/*
 * Runs one character's skill effects from animation events: it spawns hitboxes, grab boxes,
 * follow-up effects, sounds, camera close-ups and screen shakes. B动画事件 receives a 触发帧 tag and
 * picks a branch by the name of the clip on layer 0 of 特效动画, or by 当前动画名 for the later branches.
 * Boxes carry callback tags such as "2技能命中", "花粉", "小树苗" and "彩蛋检测", which come back through 命中回调
 * and 抓取回调. Those callbacks write state that later events read: the tracked enemy and hit flag on
 * the 秽土柱间 character, the poisoned-target list and 小树苗有效. Two coroutines then run timed
 * follow-ups: damage over time and an energy countdown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// 绑定角色, 特效动画, 特效底座, 攻击方向, 当前动画名, 特效限位 and the helpers 生成攻击框, 生成抓取框 and 生成纯特效 are not declared
/// here, so they come from 攻击特效脚本. Every handler below reads or calls them.
/// </summary>
public class 秽土柱间特效脚本 : 攻击特效脚本
{
    /// <summary>
    /// Holds the same object as 绑定角色, cast to 秽土柱间 so its extra members can be reached. The cast
    /// throws InvalidCastException if 绑定角色 is another type. It is assigned only in some branches.
    /// The "2技能命中" path of 命中回调 relies on it, and it works because each 2技能 branch does the cast
    /// before it spawns a box with that tag.
    /// </summary>
    private 秽土柱间 临时绑定角色;
    /// <summary>
    /// Marks the window in which a "小树苗" hit may start the second stage. It is set at tag 1 of
    /// "3A小树苗" and cleared at tag 2 of either stage, so hits outside that window are ignored.
    /// </summary>
    private bool 小树苗有效;

    /// <summary>
    /// Each call handles one event. It first matches the clip name, then 触发帧; a tag with no
    /// matching case does nothing. Tags act as labels, not as counts: 31, 32, 100, 101, 111 and 201
    /// to 204 all appear. Most positions add an offset scaled by 攻击方向 to 特效底座's x, so the sign of
    /// 攻击方向 decides which side the box lands on.
    /// </summary>
    protected override void B动画事件(int 触发帧)
    {
        // The clip name is read again for each else-if test, and only the first clip reported for
        // layer 0 is compared. The first branch that matches wins, so the order of these tests
        // matters only if names repeat, which they don't here.
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "1技能木人")
        {
            if (触发帧 == 0)
            {
                // First wood-figure hit. The centre is 7.6 units along 攻击方向 from the base; with a
                // base x of 10 and 攻击方向 of -1 it sits at x 2.4. This is the only 1技能木人 box that
                // passes "水平吸附" together with a nonzero value of 攻击方向 * 12f.
                生成攻击框(
                    new Vector2(特效底座.transform.position.x + 7.6f * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座",
                    new Vector2(21.5f, 2.5f),
                    "木人出来",
                    绑定角色,this,
                    new float[] { 0f,14f },
                    0.1f,
                    125,1,
                    "一技能", "击飞", 14f, "空中受击1",
                    "击飞", 14f, "空中受击1",
                    "击飞", 14f, "空中受击1",
                    "击飞", 14f, "空中受击1",
                    "普攻3段抓取", "水平击退",0,1,
                    30f,
                    10f,
                    "水平吸附",
                    攻击方向 * 12f,
                    0.1f,
                    15f,
                    0f,
                    0f,
                    "暂无", 1, 1, "打击", 7, "暂无","暂无"
                );
                // This shake uses strength 2, while the later 1技能木人 hits use 1 or none.
                战斗通用事件.Instance.屏幕抖动("", 2);
                return;
            }
            else if (触发帧 == 2)
            {
                // The second hit moves the centre out to 14.2 units and passes "单次" where tag 0
                // passed "暂无" in the same argument slot. The second-to-last argument before the
                // tags is 4 here, against 1 at tag 0.
                生成攻击框(
                    new Vector2(特效底座.transform.position.x + 14.2f * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座",
                    new Vector2(14.5f, 3f),
                    "木人打打打",
                    绑定角色,this,
                    new float[] { 0f,12f},
                    0.1f,
                    240, 1,
                    "一技能", "浮空", 5f, "空中受击1",
                    "击飞", 10f, "空中受击1",
                    "击飞", 10f, "空中受击1",
                    "暂无",0f, "受击动作","","水平击退",
                    1,1, 1f,
                    10f,
                    "暂无",
                    0f, 0f, 0f, 0f, 0f,
                    "单次",
                    2, 4,"打击",2,"暂无","暂无"
                );
                战斗通用事件.Instance.屏幕抖动("", 1);
                return;
            }
            else if (触发帧 == 3)
            {
                // The centre and the 12f value match tag 2, but the box is slightly wider (15
                // against 14.5), uses 0.15f in place of 0.1f, and passes 3f and 0.2f where tag 2
                // had 1f and 0f.
                生成攻击框(
                    new Vector2(特效底座.transform.position.x + 14.2f * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座",
                    new Vector2(15f, 3f),
                    "木人爆炸的打",
                    绑定角色,this,
                    new float[] { 0f,12f },
                    0.15f,
                    240, 1,
                    "一技能", "击飞", 15f, "空中受击1",
                    "击飞", 15f, "空中受击1",
                    "击飞", 15f, "空中受击1",
                    "暂无", 0, "受击动作","","水平击退",
                    1, 1, 3f,
                    10f,
                    "暂无",
                    0f, 0f, 0f, 0.2f, 0f,
                    "单次",
                    2, 4,"打击",2,"暂无","暂无"
                );

                // Two effects are placed at the impact point, 15 and 14 units ahead; the second is
                // raised 0.1 so it sits just above the first. The indexes 3 and 4 assume 技能预制体
                // holds at least five entries.
                生成纯特效(绑定角色.技能预制体[3], new Vector2(特效底座.transform.position.x + 15f * 攻击方向, 特效底座.transform.position.y + 0f), new Vector2(1.5f, 1.5f), 攻击方向, "砸地大坑1", "不跟随", this);
                生成纯特效(绑定角色.技能预制体[4], new Vector2(特效底座.transform.position.x + 14f * 攻击方向, 特效底座.transform.position.y + 0.1f), new Vector2(4f, 4f), 攻击方向, "落地烟雾", "不跟随", this);

                return;
            }

            else if (触发帧 == 4)
            {
                // The closing event shows the "木头碎裂" effect 3.5 ahead of the base and 4 above it,
                // then plays sound 26. The 格挡 variant below repeats the same step at its tag 4.
                生成纯特效(绑定角色.技能预制体[1], new Vector2(特效底座.transform.position.x + 3.5f * 攻击方向, 特效底座.transform.position.y + 4f), new Vector2(4f, 4f), 攻击方向, "木头碎裂", "不跟随", this);
                绑定角色.播放音效(26);
                return;
            }

        }

        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "格挡1技能木人")
        {
            if (触发帧 == 0)
            {
                // The smoke is placed 2.1 below the base and drawn at 7×7, larger than the other
                // dust effects in this file.
                生成纯特效(绑定角色.技能预制体[4], new Vector2(特效底座.transform.position.x + 2f * 攻击方向, 特效底座.transform.position.y - 2.1f), new Vector2(7f, 7f), 攻击方向, "烟土", "不跟随", this);

                // The 格挡 variant starts closer in than the plain clip (5.6 against 7.6 units) with
                // a shorter box. Tags 0 and 1 both place their box at the same spot, and the names
                // "木人出来" and "木人顶" differ.
                生成攻击框(
                    new Vector2(特效底座.transform.position.x + 5.6f * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座",
                    new Vector2(15f, 2.5f),
                    "木人出来",
                   绑定角色,this,
                    new float[] { 0f,16f },
                    0.1f,
                    110,1,
                    "一技能", "击飞", 10f, "空中受击1",
                    "击飞", 10f, "空中受击1",
                    "击飞", 10f, "空中受击1",
                    "暂无",0f, "受击动作","", "水平击退",
                    0, 1,30f,
                    10f,
                    "暂无",
                    0f, 0f, 0f, 0f, 0f,
                    "暂无", 1, 1, "打击", 7, "暂无","暂无"
                );
                战斗通用事件.Instance.屏幕抖动("", 1);
                return;
            }
            else if (触发帧 == 1)
            {
                // Repeats tag 0's box with a different name and the values 130 and 12f, and
                // without a shake.
                生成攻击框(
                   new Vector2(特效底座.transform.position.x + 5.6f * 攻击方向, 特效底座.transform.position.y),
                   "跟随底座",
                   new Vector2(15f, 2.5f),
                   "木人顶",
                   绑定角色,this,
                   new float[] { 0f,16f },
                   0.1f,
                   130, 1,
                   "一技能", "击飞", 12f, "空中受击1",
                   "击飞", 12f, "空中受击1",
                   "击飞", 12f, "空中受击1",
                   "暂无",0f, "受击动作","", "水平击退",
                    0, 1, 30f,
                    10f,
                    "暂无",
                    0f, 0f, 0f, 0f, 0f,
                    "暂无",
                    1, 1, "打击", 7, "暂无","暂无"
               );

                return;
            }

            else if (触发帧 == 2)
            {
                // Matches tag 2 of the plain clip, but with the centre at 14.4, 22f in place of
                // 12f in the float array, and 230 in place of 240.
                生成攻击框(
                    new Vector2(特效底座.transform.position.x + 14.4f * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座",
                    new Vector2(13f, 3f),
                    "木人打打打",
                    绑定角色,this,
                    new float[] { 0f,22f },
                    0.1f, 230,
                    1,
                    "一技能", "浮空", 5f, "空中受击1",
                    "击飞", 12f, "空中受击1",
                    "击飞", 12f, "空中受击1",
                    "暂无",0f, "受击动作","", "水平击退",
                    1, 1, 1f,
                    10f,
                    "暂无",
                    0f, 0f, 0f, 0f, 0f,
                    "单次",
                    2, 4, "打击", 2, "暂无","暂无"
                );

                return; 
            }
            else if (触发帧 == 3)
            {
                // The heavy hit of the 格挡 variant. It adds the shake and the two ground effects at
                // the same offsets as tag 3 of the plain clip, so the crater and dust land in the
                // same place relative to the base in both variants.
                生成攻击框(
                   new Vector2(特效底座.transform.position.x + 14.4f * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座",
                    new Vector2(13f, 3f),
                    "木人爆炸的打",
                    绑定角色,this,
                    new float[] { 0f,22f },
                    0.15f,
                    245, 1,
                    "一技能", "击飞", 15f, "空中受击1",
                    "击飞", 15f, "空中受击1",
                    "击飞", 15f, "空中受击1",
                    "暂无", 0f, "受击动作","","水平击退",
                    1, 1,1f,
                    10f,
                    "暂无",
                    0f, 0f, 0f, 0f, 0f,
                    "单次",
                    2, 4,"打击",2,"暂无","暂无"
                );
                战斗通用事件.Instance.屏幕抖动("", 1);
                生成纯特效(绑定角色.技能预制体[3], new Vector2(特效底座.transform.position.x + 15f * 攻击方向, 特效底座.transform.position.y + 0f),
                    new Vector2(1.5f, 1.5f), 攻击方向, "砸地大坑1", "不跟随", this);
                生成纯特效(绑定角色.技能预制体[4], new Vector2(特效底座.transform.position.x + 14f * 攻击方向, 特效底座.transform.position.y + 0.1f),
                    new Vector2(4f, 4f), 攻击方向, "落地烟雾", "不跟随", this);
                return;
            }

            else if (触发帧 == 4)
            {
                生成纯特效(绑定角色.技能预制体[1], new Vector2(特效底座.transform.position.x + 3.5f * 攻击方向, 特效底座.transform.position.y + 4f), new Vector2(4f, 4f), 攻击方向, "木头碎裂", "不跟随", this);
                绑定角色.播放音效(26);
                return;
            }

        }


        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "格挡1技能分身")
        {
            // This clip and "木人分身" below handle tag 1 the same way: a small break effect 1.5 above
            // the base and sound 26. Neither spawns a box.
            if (触发帧 == 1)
            {
                生成纯特效(绑定角色.技能预制体[1], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y + 1.5f), new Vector2(1.5f, 1.5f), 攻击方向, "木头碎裂", "不跟随", this);
                绑定角色.播放音效(26);
                return;
            }
        }

        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "木人分身")
        {
            if (触发帧 == 1)
            {
                生成纯特效(绑定角色.技能预制体[1], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y + 1.5f), new Vector2(1.5f, 1.5f), 攻击方向, "木头碎裂", "不跟随", this);
                绑定角色.播放音效(26);
                return;
            }
        }

        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "4A石块f")
        {
            if (触发帧 == 0)
            {
                // Stores this effect's Animator on the character as A4石头动画, so code on 秽土柱间 can
                // reach this clip later. Only tag 0 does anything.
                临时绑定角色 = (秽土柱间)绑定角色;
                临时绑定角色.A4石头动画 = 特效动画;
                return;
            }

        }

        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "2技能木遁")
        {
            // The cast runs before the tag switch, on every event of this clip. That makes 临时绑定角色
            // ready before tags 0 and 1 spawn boxes whose "2技能命中" hits call 命中回调.
            临时绑定角色 = (秽土柱间)绑定角色;
            if (触发帧 == 0)
            {

                // First probe box, centred 4.5 ahead and not following the base. Its last tag
                // "2技能命中" is what lets 命中回调 record the target and set 是否二技能命中.
                生成攻击框(
                    new Vector2(特效底座.transform.position.x + 4.5f * 攻击方向, 特效底座.transform.position.y),
                    "不跟随",
                    new Vector2(12f, 2f),
                    "二技能",
                    绑定角色,this,
                    new float[] { 0f,5f },
                    0.2f,
                    70, 1,
                    "二技能", "浮空", 2.5f, "空中受击2",
                    "击飞", 4f, "空中受击2",
                    "击飞", 4f, "空中受击2",
                    "暂无", 0, "受击动作", "", "水平击退",
                    1, 1, 20f,
                    10f,
                    "水平吸附",
                    攻击方向 * 4f,
                    0.1f,
                    20f,
                    0f,
                    0f,
                    "单次",
                    1, 1, "打击", 7, "暂无","2技能命中"
                );
            }
            else if (触发帧 == 11)
            {
                // Clears the hit flag. This clip clears it only here, at tag 11, so a true value
                // read at tag 12 can come from any hit recorded since the last tag-11 event.
                临时绑定角色.是否二技能命中 = false;
            }
            else if (触发帧 == 1)
            {
                // Same box as tag 0 with 80 in place of 70 and stronger values (5f, 6f, 7f, with
                // "空中受击1" in place of "空中受击2"), so a second hit still reports "2技能命中".
                生成攻击框(
                    new Vector2(特效底座.transform.position.x + 4.5f * 攻击方向, 特效底座.transform.position.y),
                    "不跟随",
                    new Vector2(12f, 2f),
                    "二技能",
                    绑定角色,this,
                    new float[] { 0f,5f },
                    0.2f,
                    80, 1,
                    "二技能", "浮空", 5f, "空中受击1",
                    "击飞", 6f, "空中受击1",
                    "击飞", 7f, "空中受击1",
                    "暂无", 0,"受击动作","", "水平击退",
                    1, 1, 20f,
                    10f,
                    "水平吸附",
                    攻击方向 * 4f,
                    0.1f,
                    20f,
                    0f,
                    0f,
                    "单次",
                    1, 1, "打击", 7, "暂无","2技能命中"
                );

            }

            else if (触发帧 == 12)
            {
                // The branch decides where the binding tree appears. If a probe hit was recorded,
                // the tree goes next to the enemy stored in 反弹追踪敌方; if not, it goes at a fixed
                // distance ahead.
                if (临时绑定角色.是否二技能命中)
                {
                    // The x is the stored enemy's base x plus 4 along 攻击方向, and the y stays at
                    // 特效底座's y. With the enemy at x 20 and 攻击方向 1 the tree appears at x 24. The
                    // facing is (int)绑定角色.攻击方向.x, and that cast truncates toward zero.
                    绑定角色.生成攻击特效(绑定角色.技能预制体[2], 
                    new Vector2(临时绑定角色.反弹追踪敌方.底座位置.position.x + 4f * 攻击方向, 特效底座.transform.position.y), 

                    new Vector2(1f, 1f), 
                    (int)绑定角色.攻击方向.x,
                    "2技能树捆绑",绑定角色, 
                    绑定角色.角色归属, "暂无",0
                    );

                }
                else
                {
                    // Fallback placement 13.5 units ahead of the base, used when the flag is
                    // false.
                    绑定角色.生成攻击特效(绑定角色.技能预制体[2], 
                    new Vector2(特效底座.transform.position.x + 13.5f * 攻击方向, 特效底座.transform.position.y), 
                    new Vector2(1f, 1f),
                    (int)绑定角色.攻击方向.x,
                    "2技能树捆绑",
                    绑定角色, 绑定角色.角色归属,
                    "暂无",0
                    );

                }
            }

            else if (触发帧 == 4)
            {
                // This offset uses 绑定角色.攻击方向.x, the character's facing vector, not this script's
                // 攻击方向 like most lines here.
                战斗通用事件.Instance.屏幕抖动("", 1);
                生成纯特效(绑定角色.技能预制体[1],
                new Vector2(特效底座.transform.position.x + 3.5f * 绑定角色.攻击方向.x, 特效底座.transform.position.y + 1f),
                new Vector2(6f, 4f), 攻击方向, "木头碎裂1", "不跟随", this);
                绑定角色.播放音效(12);

                return;
            }
        }

        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "2技能木遁长按")
        {
            // The cast again runs before the tag switch, for the same reason as in "2技能木遁".
            临时绑定角色 = (秽土柱间)绑定角色;
            if (触发帧 == 0)
            {

                // Same as tag 0 of the tap version except the 10f value becomes 16f. The probe
                // still reports "2技能命中".
                生成攻击框(
                    new Vector2(特效底座.transform.position.x + 4.5f * 攻击方向, 特效底座.transform.position.y),
                    "不跟随",
                    new Vector2(12f, 2f),
                    "二技能",
                    绑定角色,this,
                    new float[] { 0f,5f },
                    0.2f,
                    70, 1,
                    "二技能", "浮空", 2.5f, "空中受击2",
                    "击飞", 4f, "空中受击2",
                    "击飞", 4f, "空中受击2",
                    "暂无",0f, "受击动作","", "水平击退",
                    1, 1, 20f,
                    16f,
                    "水平吸附",
                    攻击方向 * 4f,
                    0.1f,
                    20f,
                    0f,
                    0f,
                    "单次",
                    1, 1, "打击", 7, "暂无","2技能命中"
                );
            }
            else if (触发帧 == 11)
            {
                // Same reset as in the tap version; tag 12 below reads the flag it leaves.
                临时绑定角色.是否二技能命中 = false;
            }
            else if (触发帧 == 1)
            {
                生成攻击框(
                    new Vector2(特效底座.transform.position.x + 4.5f * 攻击方向, 特效底座.transform.position.y),
                    "不跟随",
                    new Vector2(12f, 2f),
                    "二技能",
                    绑定角色,this,
                    new float[] { 0f,5f },
                    0.2f,
                    90, 1,
                    "二技能", "浮空", 5f, "空中受击1",
                    "击飞", 6f, "空中受击1",
                    "击飞", 7f, "空中受击1",
                    "暂无",0f, "受击动作","", "水平击退",
                    1, 1, 20f,
                    16f,
                    "水平吸附",
                    攻击方向 * 4f,
                    0.1f,
                    20f,
                    0f,
                    0f,
                    "单次",
                    1, 1, "打击", 7, "暂无","2技能命中"
                );

            }

            else if (触发帧 == 12)
            {
                if (临时绑定角色.是否二技能命中)
                {
                    // The long-press version spawns two effects at the same point. One runs
                    // "2技能树捆绑长按" and one runs "二技能木遁长按", the clip that opens the pollen field
                    // further down.
                    绑定角色.生成攻击特效(绑定角色.技能预制体[2],
                    new Vector2(临时绑定角色.反弹追踪敌方.底座位置.position.x + 4f * 攻击方向, 特效底座.transform.position.y),

                    new Vector2(1f, 1f),
                    (int)绑定角色.攻击方向.x,
                    "2技能树捆绑长按", 绑定角色,
                    绑定角色.角色归属, "暂无",0
                    );
                    绑定角色.生成攻击特效(绑定角色.技能预制体[2],
                    new Vector2(临时绑定角色.反弹追踪敌方.底座位置.position.x + 4f * 攻击方向, 特效底座.transform.position.y),

                    new Vector2(1f, 1f),
                    (int)绑定角色.攻击方向.x,
                    "二技能木遁长按", 绑定角色,
                    绑定角色.角色归属, "暂无",0
                    );

                }
                else
                {
                    // The fallback positions both effects 13.5 ahead, like the tap version.
                    绑定角色.生成攻击特效(绑定角色.技能预制体[2],
                    new Vector2(特效底座.transform.position.x + 13.5f * 攻击方向, 特效底座.transform.position.y),
                    new Vector2(1f, 1f),
                    (int)绑定角色.攻击方向.x,
                    "2技能树捆绑长按",
                    绑定角色, 绑定角色.角色归属,
                     "暂无", 0
                    );
                    绑定角色.生成攻击特效(绑定角色.技能预制体[2],
                    new Vector2(特效底座.transform.position.x + 13.5f * 攻击方向, 特效底座.transform.position.y),
                    new Vector2(1f, 1f),
                    (int)绑定角色.攻击方向.x,
                    "二技能木遁长按",
                    绑定角色, 绑定角色.角色归属,
                     "暂无", 0
                    );


                }

            }


            else if (触发帧 == 2)
            {
                // Tags 2 and 3 exist only in the long-press clip. They add closer boxes, centred
                // 1.5 and 3 ahead and 8 and 10 wide, and use 攻击方向 * 3.5f where tags 0 and 1 use
                // 4f. Because they carry "2技能命中" too, a hit from them can also set the target.
                生成攻击框(
                 new Vector2(特效底座.transform.position.x + 1.5f * 攻击方向, 特效底座.transform.position.y),
                    "不跟随",
                    new Vector2(8f, 2f),
                    "二技能",
                    绑定角色,this,
                    new float[] { 0f,5f },
                    0.2f,
                    75, 1,
                    "二技能", "浮空", 4f, "空中受击1",
                    "击飞", 4f, "地面受击1",
                    "击飞", 4f, "空中受击1",
                    "暂无",0f, "受击动作","", "水平击退",
                    1, 1, 40f,
                    16f,
                    "水平吸附",
                    攻击方向 * 3.5f ,
                    0.1f,
                    10f,
                    0f,
                    0f,
                    "单次",
                    1, 1, "打击", 7, "暂无","2技能命中"
                );
            }
            else if (触发帧 == 3)
            {
                生成攻击框(
                    new Vector2(特效底座.transform.position.x + 3f * 攻击方向, 特效底座.transform.position.y),
                    "不跟随",
                    new Vector2(10f, 2f),
                    "二技能",
                    绑定角色,this,
                    new float[] { 0f,5f },
                    0.2f,
                    75, 1,
                    "二技能", "浮空", 3f, "空中受击1",
                    "击飞", 3f, "地面受击1",
                    "击飞", 3f, "空中受击1",
                    "暂无", 0, "受击动作","", "水平击退",
                    1, 1, 40f,
                    16f,
                    "水平吸附",
                    攻击方向 * 3.5f ,
                    0.1f,
                    10f,
                    0f,
                    0f,
                    "单次",
                    1, 1, "打击", 7, "暂无","2技能命中"
                );

            }


            else if (触发帧 == 4)
            {
                // The closing break effect and sound 12 match tag 4 of the tap version.
                战斗通用事件.Instance.屏幕抖动("", 1);
                生成纯特效(绑定角色.技能预制体[1],
                new Vector2(特效底座.transform.position.x + 3.5f * 绑定角色.攻击方向.x, 特效底座.transform.position.y + 1f),
                new Vector2(6f, 4f), 攻击方向, "木头碎裂1", "不跟随", this);
                绑定角色.播放音效(12);

                return;
            }
        }

        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "2技能树捆绑")
        {
            if (触发帧 == 1)
            {
                // The grab happens at tag 1, after the tag 0 hit. The grab box is centred 1.5
                // units behind the base, the opposite side from most boxes, because of the minus
                // sign.
                战斗通用事件.Instance.屏幕抖动("", 2);

                // This grab box does not follow the base and carries no callback tag, so 抓取回调
                // ignores it. Its values (235, 1.85f) differ from the 格挡 and 长按 grabs.
                生成抓取框(

                    new Vector2(特效底座.transform.position.x - 1.5f * 攻击方向, 特效底座.transform.position.y),
            "不跟随",
            new Vector2(10f, 2.5f),
            "二技能抓取",
            绑定角色,this,
                    new float[] { 0f,8f },
            0.2f,
            235,
            2,
            "二技能",
            true,
            "二技能抓取",
            "固定抓取",
            2f,
            "抓取受击1",
            1.85f,
            "普攻3段抓取",
            0f,
            "水平击退", 2, 1, 0f, 0f, 0f, 0f, "暂无", 1, 0, "暂无", 2, "暂无","暂无","暂无"
                );



            }

            else if (触发帧 == 3)
            {
                // A small smoke effect 0.5 behind the base; this tag returns at once.
                生成纯特效(绑定角色.技能预制体[1],
                new Vector2(特效底座.transform.position.x - 0.5f * 攻击方向, 特效底座.transform.position.y),
                new Vector2(3.5f, 3.5f), 攻击方向, "烟土", "不跟随", this);

                return;
            }

            else if (触发帧 == 0)
            {
                // Sets the inherited 特效限位 before the first box of the clip. Nothing in this file
                // clears it again.
                特效限位 = true;
                // The opening hit of the binding tree. It uses the same box as the grab at tag 1,
                // passes "普攻3段抓取" in the slot where the final tag-10 hit passes "二技能抓取", and
                // passes 110 here against 220 and 125 in the other two binding clips.
                生成攻击框(
                    new Vector2(特效底座.transform.position.x - 1.5f * 攻击方向, 特效底座.transform.position.y),
                    "不跟随",
                    new Vector2(10f, 2.5f),
                    "二技能攻击",
                   绑定角色,this,
                    new float[] { 0f,7f },
                    0.2f,
                    110,
                    1,
                    "二技能", "浮空", 3f, "空中受击1",
                    "击飞", 5f, "空中受击1",
                    "击飞", 6f, "空中受击1",
                    "击飞", 6f, "空中受击1",
                    "普攻3段抓取",
                    "暂无",0, 1, 10f,
                    10f,
                    "暂无",
                    0f,
                    0.1f,
                    15f,
                    0f,
                    0f,
                    "单次",
                    1, 4, "打击", 2, "暂无","暂无"

                );
            }

            else if (触发帧 == 10)
            {
                // Final hit at tag 10. The first three slots pass "暂无", and only the fourth passes
                // "击飞" 16f. It adds 0.2f where tag 0 had 0f.
                生成攻击框(
                    new Vector2(特效底座.transform.position.x - 1.5f * 攻击方向, 特效底座.transform.position.y),
                    "不跟随",
                    new Vector2(10f, 2.5f),
                    "二技能攻击",
                    绑定角色,this,
                    new float[] { 0f,7f },
                    0.2f,
                    100, 1,
                    "二技能", "暂无", 16f, "空中受击1",
                    "暂无", 16f, "空中受击1",
                    "暂无", 16f, "空中受击1",
                    "击飞", 16f, "空中受击1",
                    "二技能抓取", "暂无",0, 1, 10f, 10f, "暂无",
                    0f,
                    0.1f, 15f, 0.2f, 0f,
                    "单次",
                    1, 4, "打击", 2, "暂无","暂无");




            }

            else if (触发帧 == 2)
            {
                // Shake, break effect 3.5 above the base and sound 12, the same as tag 2 in the
                // other two binding clips.
                战斗通用事件.Instance.屏幕抖动("", 2);
                生成纯特效(绑定角色.技能预制体[1],
                new Vector2(特效底座.transform.position.x - 1f * 绑定角色.攻击方向.x, 特效底座.transform.position.y + 3.5f),
                new Vector2(5f, 5f), 攻击方向, "木头碎裂1", "不跟随", this);
                绑定角色.播放音效(12);

                return;
            }

        }

        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "2技能树捆绑格挡")
        {
            if (触发帧 == 1)
            {
                战斗通用事件.Instance.屏幕抖动("", 2);

                // Unlike the other two binding grabs, this one follows the base ("跟随底座") and
                // passes -1 in the slot where they pass 1, with 360 and 1.5f as its other values.
                生成抓取框(

                    new Vector2(特效底座.transform.position.x - 1.5f * 攻击方向, 特效底座.transform.position.y),
            "跟随底座",
            new Vector2(10f, 2.5f),
            "二技能抓取",
                        绑定角色,this,
                    new float[] { 0f,8f },
            0.2f,
            360,
            2,
            "二技能",
            true,
            "二技能抓取",
            "固定抓取",
            2f,
            "抓取受击1",
            1.5f,
            "二技能抓取",
            0f,
            "水平击退",
             2, -1, 0f, 0f, 0f, 0f, "暂无", 1, 0, "暂无", 2, "暂无", "暂无", "暂无"
                );

            }

            else if (触发帧 == 3)
            {
                生成纯特效(绑定角色.技能预制体[1],
                new Vector2(特效底座.transform.position.x - 0.5f * 攻击方向, 特效底座.transform.position.y),
                new Vector2(3.5f, 3.5f), 攻击方向, "烟土", "不跟随", this);

                return;
            }

            else if (触发帧 == 0)
            {
                // Same as tag 0 of "2技能树捆绑", but with 220 and without the fourth "击飞" group.
                特效限位 = true;
                生成攻击框(
                    new Vector2(特效底座.transform.position.x - 1.5f * 攻击方向, 特效底座.transform.position.y),
                    "不跟随",
                    new Vector2(10f, 2.5f),
                    "二技能攻击",
                   绑定角色,this,
                    new float[] { 0f,7f },
                    0.2f,
                    220,
                    1,
                    "二技能", "浮空", 3f, "空中受击1",
                    "击飞", 5f, "空中受击1",
                    "击飞", 6f, "空中受击1",
                    "暂无", 0f, "受击动作","", "暂无",
                    0, 1, 10f,
                    10f,
                    "暂无",
                    0f,
                    0.1f,
                    15f,
                    0f,
                    0f,
                    "单次",
                    1, 4, "打击", 2, "暂无", "暂无"
                );
            }

            else if (触发帧 == 10)
            {
                // Final hit with 18f in the first three slots in place of 16f, and 110 in place of
                // 100.
                生成攻击框(
                    new Vector2(特效底座.transform.position.x - 1.5f * 攻击方向, 特效底座.transform.position.y),
                    "不跟随",
                    new Vector2(10f, 2.5f),
                    "二技能攻击",
                    绑定角色,this,
                    new float[] { 0f,7f },
                    0.2f,
                    110, 1,
                    "二技能", "暂无", 18f, "空中受击1",
                    "暂无", 18f, "空中受击1",
                    "暂无", 18f, "空中受击1",
                    "击飞", 16f, "空中受击1",
                    "二技能抓取", "暂无",
                    0, 1, 10f, 10f, "暂无",
                    0f,
                    0.1f,
                    15f, 0.2f, 0f,
                    "单次",
                    1, 4, "打击", 2, "暂无", "暂无");




            }

            else if (触发帧 == 2)
            {
                战斗通用事件.Instance.屏幕抖动("", 2);
                生成纯特效(绑定角色.技能预制体[1],
                new Vector2(特效底座.transform.position.x - 1f * 绑定角色.攻击方向.x, 特效底座.transform.position.y + 3.5f),
                new Vector2(5f, 5f), 攻击方向, "木头碎裂1", "不跟随", this);
                绑定角色.播放音效(12);

                return;
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "2技能树捆绑长按")
        {
            if (触发帧 == 1)
            {
                战斗通用事件.Instance.屏幕抖动("", 2);

                // The long-press grab uses 340 and 2.65f. 攻击方向 * 0f always evaluates to zero
                // whatever the direction.
                生成抓取框(

                    new Vector2(特效底座.transform.position.x - 1.5f * 攻击方向, 特效底座.transform.position.y),
            "不跟随",
            new Vector2(10f, 2.5f),
            "二技能抓取",
                        绑定角色,this,
                    new float[] { 0f,8f },
            0.2f,
            340,
            2,
            "二技能",
            true,
            "二技能抓取",
            "固定抓取",
            2f,
            "抓取受击1",
            2.65f,
            "二技能抓取",
            攻击方向 * 0f,
            "水平击退",
             2, 1, 0f, 0f, 0f, 0f, "暂无", 1, 0, "暂无", 2, "暂无", "暂无", "暂无"
                );

            }

            else if (触发帧 == 3)
            {
                // The smoke sits right on the base (a 0 offset) and is smaller than in the other
                // binding clips.
                生成纯特效(绑定角色.技能预制体[1],
                new Vector2(特效底座.transform.position.x - 0f * 攻击方向, 特效底座.transform.position.y),
                new Vector2(2.5f, 2.5f), 攻击方向, "烟土", "不跟随", this);

                return;
            }

            else if (触发帧 == 0)
            {
                特效限位 = true;
                // The opening hit, with 125 in its numeric slot.
                生成攻击框(
                    new Vector2(特效底座.transform.position.x - 1.5f * 攻击方向, 特效底座.transform.position.y),
                    "不跟随",
                    new Vector2(10f, 2.5f),
                    "二技能攻击",
                   绑定角色,this,
                    new float[] { 0f,7f },
                    0.2f,
                    125,
                    1,
                    "二技能", "浮空", 3f, "空中受击1",
                    "击飞", 5f, "空中受击1",
                    "击飞", 6f, "空中受击1",
                    "暂无",0f, "受击动作","","暂无",
                    0, 1, 10f,
                    10f,
                    "暂无",
                    0f,
                    0.1f,
                    15f,
                    0f,
                    0f,
                    "单次",
                    1, 4, "打击", 2, "暂无", "暂无"
                );
            }

            else if (触发帧 == 10)
            {
                // Final hit, with 105 and the same 18f values as the 格挡 variant.
                生成攻击框(
                    new Vector2(特效底座.transform.position.x - 1.5f * 攻击方向, 特效底座.transform.position.y),
                    "不跟随",
                    new Vector2(10f, 2.5f),
                    "二技能攻击",
                    绑定角色,this,
                    new float[] { 0f,7f },
                    0.2f,
                    105, 1,
                    "二技能", "暂无", 18f, "空中受击1",
                    "暂无", 18f, "空中受击1",
                    "暂无", 18f, "空中受击1",
                    "击飞", 16f, "空中受击1",
                    "二技能抓取", "暂无",
                    0, 1, 10f, 10f, "暂无",
                    0f,
                    0.1f,
                    15f, 0.2f, 0f,
                    "单次",
                    1, 4, "打击", 2, "暂无", "暂无");




            }

            else if (触发帧 == 2)
            {
                战斗通用事件.Instance.屏幕抖动("", 2);
                生成纯特效(绑定角色.技能预制体[1],
                new Vector2(特效底座.transform.position.x - 1f * 绑定角色.攻击方向.x, 特效底座.transform.position.y + 3.5f),
                new Vector2(5f, 5f), 攻击方向, "木头碎裂1", "不跟随", this);
                绑定角色.播放音效(12);

                return;
            }
        }

        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能木遁长按")
        {
            if (触发帧 == 0)
            {
                // 中毒目标list lives for the whole life of this script, so clearing it here lets each
                // new pollen cast poison targets that an earlier cast already hit.
                中毒目标list.Clear();
                特效限位 = true;
                // The pollen field: a wide 36×9 box centred 3 behind the base that stays for 7f
                // where the other boxes here use 0.1f to 0.3f. Every group passes "检测" with 0f,
                // and its tag "花粉" routes hits to the slowing and damage step in 命中回调.
                生成攻击框(
                    new Vector2(特效底座.transform.position.x - 3f * 攻击方向, 特效底座.transform.position.y),
                    "不跟随",
                    new Vector2(36f, 9f),
                    "二技能花粉",
                   绑定角色,this,
                    new float[] { 0f,7f },
                    7f,
                    65,
                    1,
                    "普攻", "检测", 0f, "空中受击1",
                    "检测", 0f, "空中受击1",
                    "检测", 0f, "空中受击1",
                    "暂无",0f, "受击动作","","暂无",
                   0, 0, 10f, 10f, "暂无",
                    0f,
                    0.1f,
                    15f,
                    0f,
                    0f,
                    "暂无",
                    1, 0, "打击", 2, "暂无","花粉"
                    );
            }
            else if (触发帧 == 1)
            {
                // Sound 19, a strong shake and a large 7×7 break effect 1 above the base.
                绑定角色.播放音效(19);
                战斗通用事件.Instance.屏幕抖动("", 2);
                生成纯特效(绑定角色.技能预制体[1],
                new Vector2(特效底座.transform.position.x + 0f * 绑定角色.攻击方向.x, 特效底座.transform.position.y + 1f),
                new Vector2(7f, 7f), 攻击方向, "木头碎裂1", "不跟随", this);
                return;
            }
        }

        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能木遁长按")
        {
            if (触发帧 == 0)
            {
                // Tag 0 shows only smoke and a light shake; the hitboxes start at tag 1.
                战斗通用事件.Instance.屏幕抖动("", 1);
                生成纯特效(绑定角色.技能预制体[1], new Vector2(特效底座.transform.position.x - 0.5f * 攻击方向, 特效底座.transform.position.y), 
                    new Vector2(3.5f, 3.5f), 攻击方向, "烟土", "不跟随", this);
                return;
            }
            else if (触发帧 == 1)
            {
                // Random.Range with int arguments excludes the upper bound, so this picks 50 or
                // 51. Both boxes below receive the same picked value.
                int 回调标签 = Random.Range(50, 52);

                // A long box centred 2.5 behind the base and 17 wide, so it also reaches well in
                // front.
                生成攻击框(
                     new Vector2(特效底座.transform.position.x - 2.5f * 攻击方向, 特效底座.transform.position.y),
                     "不跟随",
                     new Vector2(17f, 4f),
                     "一技能攻击",
                     绑定角色, this,
                     new float[] { 0f, 7f },
                     0.1f, 回调标签, 1,
                      "一技能", "浮空", 5f, "空中受击1",
                     "僵直", 2, "地面受击1",
                     "击飞", 6f, "空中受击1",
                      "暂无",0f, "受击动作", "", "水平击退",
                     1, 1, 10f,
                     5f, "暂无",
                     0f, 0.1f, 15f, 0f, 0f,
                     "单次",
                     1, 4, "打击", 2, "暂无", "暂无"
                    );
                // A narrow second box 11 units ahead, fired on the same event with the same random
                // value. It passes 0, 0 where the first box passes 1, 1.
                生成攻击框(
                     new Vector2(特效底座.transform.position.x + 11f * 攻击方向, 特效底座.transform.position.y),
                     "不跟随",
                     new Vector2(4.9f, 4f),
                     "一技能攻击",
                     绑定角色, this,
                     new float[] { 0f, 7f },
                     0.1f, 回调标签, 1,
                      "一技能", "浮空", 6f, "空中受击1",
                     "僵直", 2, "地面受击1",
                     "击飞", 6f, "空中受击1",
                      "暂无",0f, "受击动作", "", "水平击退",
                     0, 0, 5f, 5f, "暂无",
                     0f, 0.1f, 15f, 0f, 0f,
                     "单次",
                     1, 4, "打击", 2, "暂无", "暂无"
                    );

                return;
            }

            else if (触发帧 == 2)
            {
                // A 23-wide box centred 1 ahead with 110 and 12f.
                生成攻击框(
                     new Vector2(特效底座.transform.position.x + 1f * 攻击方向, 特效底座.transform.position.y),
                     "不跟随",
                     new Vector2(23f, 4f),
                     "一技能攻击",
                     绑定角色, this,
                     new float[] { 0f, 12f },
                     0.1f, 110, 1,
                      "一技能", "浮空", 5f, "空中受击1",
                     "僵直", 2, "地面受击2",
                     "击飞", 8f, "空中受击1",
                      "暂无",0f, "受击动作", "", "水平击退",
                     1, 0, 5f, 5f, "暂无",
                     0f, 0.1f, 15f, 0f, 0f,
                     "单次",
                     1, 4, "打击", 2, "暂无", "暂无"
                    );


                return;
            }
            else if (触发帧 == 3)
            {
                // A 28-wide box 4 ahead with a shake. It passes 24f and 3f where tag 2 had 5f and
                // 5f.
                战斗通用事件.Instance.屏幕抖动("", 1);
                生成攻击框(
                     new Vector2(特效底座.transform.position.x + 4f * 攻击方向, 特效底座.transform.position.y),
                     "不跟随",
                     new Vector2(28f, 3.5f),
                     "一技能攻击",
                     绑定角色, this,
                     new float[] { 0f, 14f },
                     0.2f, 170, 1,
                      "一技能", "浮空", 6f, "空中受击1",
                     "僵直", 2, "地面受击2",
                     "击飞", 14f, "空中受击1",
                      "暂无",0f, "受击动作", "", "水平击退",
                     1, 1, 24f,
                     3f, "暂无",
                     0f, 0.1f, 15f, 0f, 0f,
                     "单次",
                     1, 4, "打击", 2, "暂无", "暂无"
                    );


                return;
            }

            else if (触发帧 == 31)
            {
                // Tags 31 and 32 place the same 28×3.5 box further out, at 17 and then 42 units
                // ahead, with 165 and 170.
                生成攻击框(
                     new Vector2(特效底座.transform.position.x + 17f * 攻击方向, 特效底座.transform.position.y),
                     "不跟随",
                     new Vector2(28f, 3.5f),
                     "一技能攻击",
                     绑定角色, this,
                     new float[] { 0f, 12f },
                     0.2f, 165, 1,
                      "一技能", "击飞", 14f, "空中受击1",
                     "浮空", 8f, "空中受击1",
                     "击飞", 14f, "空中受击1",
                      "暂无",0f, "受击动作", "", "水平击退",
                     1, 1, 20f,
                     8f, "暂无",
                     0f, 0.1f, 15f, 0f, 0f,
                     "单次",
                     1, 4, "打击", 2, "暂无", "暂无"
                    );

                return;
            }

            else if (触发帧 == 32)
            {
                生成攻击框(
                     new Vector2(特效底座.transform.position.x + 42f * 攻击方向, 特效底座.transform.position.y),
                     "不跟随",
                     new Vector2(28f, 3.5f),
                     "一技能攻击",
                     绑定角色, this,
                     new float[] { 0f, 12f },
                     0.2f, 170, 1,
                      "一技能", "击飞", 14f, "空中受击1",
                     "浮空", 8f, "空中受击1",
                     "击飞", 14f, "空中受击1",
                      "暂无",0f, "受击动作", "", "水平击退",
                     1, 1, 15f,
                     12f, "暂无",
                     0f, 0.1f, 15f, 0f, 0f,
                     "单次",
                     1, 4, "打击", 2, "暂无", "暂无"
                    );


                return;
            }
            else if (触发帧 == 4)
            {
                // Closing event: shake, sound 12 and a break effect 1 above the base.
                战斗通用事件.Instance.屏幕抖动("", 1);
                绑定角色.播放音效(12);
                生成纯特效(绑定角色.技能预制体[1], new Vector2(特效底座.transform.position.x + 0f * 绑定角色.攻击方向.x, 特效底座.transform.position.y + 1f), new Vector2(5f, 5f), 攻击方向, "木头碎裂1", "不跟随", this);
                return;
            }
        }
        //奥义
        else if (当前动画名 == "奥义特效" || 当前动画名 == "奥义特效2")
        {
            // This branch matches on 当前动画名, not on the Animator clip, and covers both "奥义特效" and
            // "奥义特效2". Tags shared by both, such as 10, 11 and 100, test the name again inside the
            // case.
            临时绑定角色 = (秽土柱间)绑定角色;
            // The target is picked again on every event of the clip, before the tag switch, so
            // each tag acts on whichever enemy 追踪最近敌方 returns at that moment.
            临时绑定角色.反弹追踪敌方 = 绑定角色.追踪最近敌方();

            if (触发帧 == 0)
            {
                // Opening event: sound 14, 时停(2f), 定时消失(12.3f), a strong shake and a close-up
                // centred 9 above the base and 1 unit against 绑定角色.攻击方向.x.
                绑定角色.播放音效(14);
                绑定角色.时停(2f);
                绑定角色.定时消失(12.3f);
                战斗通用事件.Instance.屏幕抖动("", 2);
                战斗通用事件.Instance.镜头特写不限位(
                    new Vector2(特效底座.transform.position.x + -1f * 绑定角色.攻击方向.x, 特效底座.transform.position.y + 9f),
                    28f, 5f, 0.9f, 15f);

            }
            else if (触发帧 == 100)
            {
                // The two variants use different close-ups at tag 100: 3.5 above the base with
                // 1.25f for "奥义特效", and 5.8 above with 1.6f for "奥义特效2".
                if (当前动画名 == "奥义特效")
                {
                    战斗通用事件.Instance.镜头特写不限位(
                        new Vector2(特效底座.transform.position.x + 0f * 绑定角色.攻击方向.x, 特效底座.transform.position.y + 3.5f),
                        25f, 5f, 1.25f, 15f);

                }
                else
                {
                    战斗通用事件.Instance.镜头特写不限位(
                        new Vector2(特效底座.transform.position.x + 0f * 绑定角色.攻击方向.x, 特效底座.transform.position.y + 5.8f),
                        25f, 5f, 1.6f, 15f);

                }

            }
            else if (触发帧 == 1)
            {
                战斗通用事件.Instance.镜头特写不限位(
                    new Vector2(特效底座.transform.position.x + 0f * 绑定角色.攻击方向.x, 特效底座.transform.position.y + 3f),
                    25f, 5f, 1.6f, 5f);

            }
            else if (触发帧 == 2)
            {
                // Sets the target's 底座贴图 alpha to 0, but only if a target was found.
                if (临时绑定角色.反弹追踪敌方 != null)
                {
                    临时绑定角色.反弹追踪敌方.底座贴图.color = new Color(1, 1, 1, 0);
                }

                // The opening grab is 45×11.5 and follows the base. It passes 0 in the slot where
                // other grabs pass 150 to 360, and its last tag "彩蛋检测" sends the grabbed target to
                // 抓取回调.
                生成抓取框(

                    new Vector2(特效底座.transform.position.x + 0.1f * 绑定角色.攻击方向.x, 特效底座.transform.position.y),
                    "跟随底座",
                    new Vector2(45f, 11.5f),
                    "奥义抓",
                    绑定角色, this,
                        new float[] { -3f, 27f },
                        0.3f,
                        0,
                        1,
                        "奥义", true,
                        "奥义抓", "固定抓取",20f,
                        "空中受击2",1.5f,
                        "奥义抓", 绑定角色.攻击方向.x * 5.5f,
                        "暂无",
                         2, 1, 10, 20, 0.1f, 0, "单次",
                        1, 0, "打击", 1, "暂无","暂无","彩蛋检测"
                        );

                // A close-up 2.1 above the base, with 5f where the other close-ups mostly pass
                // 25f.
                战斗通用事件.Instance.镜头特写不限位(
                    new Vector2(特效底座.transform.position.x + 0f * 绑定角色.攻击方向.x, 特效底座.transform.position.y + 2.1f),
                    5f, 5f, 1.48f, 5f);
            }

            else if (触发帧 == 3)
            {
                战斗通用事件.Instance.镜头特写不限位(
                    new Vector2(特效底座.transform.position.x + 0f * 绑定角色.攻击方向.x, 特效底座.transform.position.y + 5.6f),
                    25f, 5f, 1.8f, 5f);

                // The second time stop, 3f, follows the close-up on the same event.
                绑定角色.时停(3f);

            }
            else if (触发帧 == 4)
            {
                // A last close-up with 0.01f and 30f, then 镜头恢复 and the target's sprite colour set
                // back to opaque white, undoing the alpha set at tag 2.
                战斗通用事件.Instance.镜头特写不限位(
                    new Vector2(特效底座.transform.position.x + 0f * 绑定角色.攻击方向.x, 特效底座.transform.position.y + 1f),
                    25f, 0.01f, 1f, 30f);
                战斗通用事件.Instance.镜头恢复();
                临时绑定角色.反弹追踪敌方.底座贴图.color = new Color(1, 1, 1);

                // The 奥义等级 checks are separate ifs on exact values: level 5 runs 攻击转阶段("奥义", "奥义",
                // 150), and level 6 runs the shield and repositioning. Any other level does
                // neither.
                if (临时绑定角色.奥义等级 == 5)
                {
                    临时绑定角色.攻击转阶段("奥义", "奥义", 150);
                }

                if (临时绑定角色.奥义等级 == 6)
                {
                    临时绑定角色.护盾(0.99f);
                    // Moves the character's base to the target's position, offset by 1.5 against
                    // 绑定角色.攻击方向.x. With the target at x 30 and a facing x of 1 the character lands
                    // at x 28.5 at the target's y, with z forced to 0.
                    临时绑定角色.底座位置.position = new Vector3(
                        临时绑定角色.反弹追踪敌方.底座位置.position.x - 1.5f * 绑定角色.攻击方向.x,
                        临时绑定角色.反弹追踪敌方.底座位置.position.y, 0f);

                }
            }


            else if (触发帧 == 10)
            {
                if (当前动画名 == "奥义特效")
                {
                    // Both variants use the same 48×14 box at tag 10 and differ only in 160
                    // against 190.
                    生成攻击框(

                        new Vector2(特效底座.transform.position.x + 0.1f * 绑定角色.攻击方向.x, 特效底座.transform.position.y),
                        "跟随底座",
                        new Vector2(48f, 14f),
                        "奥义打",
                        绑定角色, this,
                            new float[] { 0f,18f },
                            0.3f,
                            160,
                            1,
                            "奥义", "击飞", 4f, "空中受击1",
                            "击飞", 4f, "空中受击1",
                            "击飞", 4f, "空中受击1",
                            "暂无",0f, "受击动作","", "水平击退",
                            1, 1, 20f,
                            10f,
                            "暂无",
                        0f, 0f, 0f, 0.2f, 0f,
                        "单次",
                        2, 1, "打击", 2, "暂无","暂无");
                }
                else if (当前动画名 == "奥义特效2")
                {
                    生成攻击框(

                        new Vector2(特效底座.transform.position.x + 0.1f * 绑定角色.攻击方向.x, 特效底座.transform.position.y),
                        "跟随底座",
                        new Vector2(48f, 14f),
                        "奥义打",
                        绑定角色, this,
                            new float[] { 0f,18f },
                            0.3f,
                            190,
                            1,
                            "奥义", "击飞", 4f, "空中受击1",
                            "击飞", 4f, "空中受击1",
                            "击飞", 4f, "空中受击1",
                            "暂无",0f, "受击动作","", "水平击退",
                            1, 1, 20f,
                            10f,
                            "暂无",
                        0f, 0f, 0f, 0.2f, 0f,
                        "单次",
                        2, 1, "打击", 2, "暂无","暂无");
                }
            }
            else if (触发帧 == 101)
            {
                // Tag 101 passes "浮空" 25f in all three slots and 28f in the float array, higher
                // than the tag-10 box.
                生成攻击框(

                    new Vector2(特效底座.transform.position.x + 0.1f * 绑定角色.攻击方向.x, 特效底座.transform.position.y),
                    "跟随底座",
                    new Vector2(48f, 14f),
                    "奥义打飞起来",
                    绑定角色, this,
                        new float[] { 0f,28f },
                        0.3f, 240,
                        1,
                        "奥义",
                        "浮空", 25f, "空中受击1",
                        "浮空", 25f, "空中受击1",
                        "浮空", 25f, "空中受击1",
                        "暂无",0f, "受击动作","", "水平击退",
                                           1, 1, 20f,
                        10f,
                        "暂无",
                        0f,
                        0f, 0f, 0.3f, 0f,
                        "单次",
                        2, 1, "打击", 2, "暂无","暂无");

            }
            else if (触发帧 == 11)
            {
                if (当前动画名 == "奥义特效")
                {


                    战斗通用事件.Instance.屏幕抖动("", 2);
                    // For "奥义特效", tag 11 is a 21×12 hit with 650. It passes 4 and "闪白" near the
                    // end, where most other boxes pass 2 and "暂无".
                    生成攻击框(

                        new Vector2(特效底座.transform.position.x + 0.1f * 绑定角色.攻击方向.x, 特效底座.transform.position.y),
                        "跟随底座",
                        new Vector2(21f, 12f),
                        "奥义砍",
                        绑定角色, this,
                            new float[] { 0f,8f },
                            0.3f,
                            650, 1,
                            "奥义", "击飞",
                            12f, "空中受击1",
                            "击飞", 16f, "空中受击1",
                            "击飞", 16f, "空中受击1",
                        "暂无",0f, "受击动作","", "水平击退",
                        0, 0, 20f,
                        10f,
                        "暂无",
                        0f, 0f, 0f, 0.2f, 0f,
                        "单次",
                        2, 1, "打击", 4, "闪白","暂无");

                }

                else
                {

                    战斗通用事件.Instance.屏幕抖动("", 1);
                    // For "奥义特效2", tag 11 spawns a grab instead of a hit. Its x offset is 1 in
                    // place of 0.1, and it passes "暂无" in the slot where the other 奥义 grabs pass
                    // "打击".
                    生成抓取框(

                    new Vector2(特效底座.transform.position.x + 1f * 绑定角色.攻击方向.x, 特效底座.transform.position.y),
                    "跟随底座",
                    new Vector2(33f, 12.5f),
                    "水门抓",
                    绑定角色, this,
                        new float[] { -10f, 27f },
                        0.3f, 310,
                        1,
                        "奥义", true,
                        "奥义抓", "固定抓取", 7f,
                        "空中受击1", 0.7f,
                        "奥义抓", 绑定角色.攻击方向.x * 0f,
                        "暂无",
                         2, 1, 10, 20, 0.1f, 0, "单次",
                        1, 0, "暂无", 0, "暂无","暂无","暂无"
                        );
                }

            }

            else if (触发帧 == 111)
            {

                // Tag 111 is the same kind of 650 hit as tag 11 of "奥义特效", but 28 wide. It passes
                // 1, 1 where that hit passes 0, 0, and 5 in place of 4 next to "闪白".
                生成攻击框(

                    new Vector2(特效底座.transform.position.x + 0.1f * 绑定角色.攻击方向.x, 特效底座.transform.position.y),
                    "跟随底座",
                    new Vector2(28f, 12f),
                    "奥义压",
                    绑定角色, this,
                        new float[] { 0f,8f },
                        0.3f,
                        650,
                        1,
                       "奥义", "击飞",
                        12f, "空中受击1",
                        "击飞", 16f, "空中受击1",
                        "击飞", 16f, "空中受击1",
                        "暂无",0f, "受击动作","", "水平击退",
                        1, 1, 20f,
                        10f,
                        "暂无",
                        0f, 0f, 0f, 0.2f, 0f,
                        "单次",
                        2, 1, "打击", 5, "闪白","暂无");

            }
            else if (触发帧 == 12)
            {
                // A 40-wide grab. It passes -2f in the slot where other grabs pass 7f or 20f, and
                // 攻击方向.x * 6f.
                生成抓取框(

                    new Vector2(特效底座.transform.position.x + 0.1f * 绑定角色.攻击方向.x, 特效底座.transform.position.y),
                    "跟随底座",
                    new Vector2(40f, 11.5f),
                    "奥义大手压下来",
                    绑定角色, this,
                         new float[] { -5f, 27f },
                         0.3f,
                         155,
                         1,
                        "奥义", true,
                         "奥义抓", "固定抓取",
                         -2f,
                         "空中受击2",
                         1.25f,
                        "奥义抓",
                         绑定角色.攻击方向.x * 6f,
                        "暂无",
                          2, 1, 10, 20, 0.1f, 0, "单次",
                         1, 10, "打击", 1, "暂无","暂无","暂无"
                        );

            }
            else if (触发帧 == 13)
            {
                // A narrower 21-wide grab with 5f in the slot where tag 11's grab has 0.7f.
                生成抓取框(

                    new Vector2(特效底座.transform.position.x + 0.1f * 绑定角色.攻击方向.x, 特效底座.transform.position.y),
                    "跟随底座",
                    new Vector2(21f, 12.5f),
                    "水门抓",
                     绑定角色, this,
                        new float[] { 0f, 27f },
                        0.3f,
                        150,
                        1,
                        "奥义", true,
                        "奥义抓", "固定抓取", 7f,
                        "空中受击1", 5f,
                        "奥义抓", 绑定角色.攻击方向.x * 0f,
                        "暂无",
                         2, 1, 10, 20, 0.1f, 0, "单次",
                        1, 10, "打击", 1, "暂无","暂无","暂无"
                        );

            }
            else if (触发帧 == 201)
            {
                // Tag 201 hides the target sprite again, with the same null check as tag 2, before
                // a smaller 12×11.5 grab.
                if (临时绑定角色.反弹追踪敌方 != null)
                {
                    临时绑定角色.反弹追踪敌方.底座贴图.color = new Color(1, 1, 1, 0);
                }

                生成抓取框(

                    new Vector2(特效底座.transform.position.x + 0.1f * 绑定角色.攻击方向.x, 特效底座.transform.position.y),
                    "跟随底座",
                    new Vector2(12f, 11.5f),
                    "奥义抓",
                     绑定角色, this,
                        new float[] { 0f, 27f },
                        0.3f,
                        0,
                        1,
                        "奥义", true,
                        "奥义抓", "固定抓取",20f,
                        "空中受击2",2f,
                        "奥义抓",
                        绑定角色.攻击方向.x * 0f,
                        "暂无",
                         2, 1, 10, 20, 0.1f, 0, "单次",
                        1, 10, "打击", 1, "暂无","暂无","暂无"
                        );


            }

            else if (触发帧 == 203)
            {
                // Hides the sprite and then calls 角色透明(0) on the target.
                if (临时绑定角色.反弹追踪敌方 != null)
                {
                    临时绑定角色.反弹追踪敌方.底座贴图.color = new Color(1, 1, 1, 0);
                }
                临时绑定角色.反弹追踪敌方.角色透明(0);

            }

            else if (触发帧 == 202)
            {
                // The "奥义大佛" grab passes -3f and 攻击方向.x * 12f, and 角色透明(1) is called on the target
                // after it.
                生成抓取框(

                    new Vector2(特效底座.transform.position.x + 0.1f * 绑定角色.攻击方向.x, 特效底座.transform.position.y),
                    "跟随底座",
                    new Vector2(12f, 11.5f),
                    "奥义大佛",
                     绑定角色, this,
                       new float[] { -5f, 27f },
                       0.3f,
                       0,
                       1,
                       "奥义", true,
                       "奥义抓", "固定抓取",
                       -3f,
                       "空中受击1",
                       1.5f,
                       "奥义抓",
                        绑定角色.攻击方向.x * 12f,
                       "暂无",
                         2, 1, 10, 20, 0.1f, 0, "单次",
                        1, 10, "打击", 1, "暂无","暂无","暂无");

                临时绑定角色.反弹追踪敌方.角色透明(1);

            }
            else if (触发帧 == 204)
            {
                // Tag 204 only calls 角色透明(1) on the target, reversing the 角色透明(0) call at tag 203.
                临时绑定角色.反弹追踪敌方.角色透明(1);
            }
        }

        else if (当前动画名 == "3A小树苗")
        {
            if (触发帧 == 1)
            {
                // Opens the hit window before the box is spawned, so a hit reported while the box
                // exists can pass the check in 命中回调.
                小树苗有效 = true;
                // A tiny 1.5×0.5 box that stays for 3f. Every group passes "检测" with 0f, and the
                // value 0 follows 10. Its tag "小树苗" is what starts the second stage.
                生成攻击框(
                    new Vector2(特效底座.transform.position.x - 0.5f * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座", new Vector2(1.5f, 0.5f), "3A小树苗", 绑定角色,this,
                    new float[] { 0f,2f }, 3f, 10, 0,
                    "普攻", "检测",
                    0f, "空中受击1",
                    "检测",
                    0f, "空中受击1",
                    "检测",
                    0f, "空中受击1",
                    "暂无",0f, "受击动作","","暂无",
                    0, 0, 10f,
                    10f,
                    "暂无",
                    0f, 0.1f, 15f, 0f, 0f,
                    "暂无",
                    1, 0, "打击", 2, "暂无","小树苗");
                return;


            }
            else if (触发帧 == 2)
            {
                // Closes the window so a late hit can no longer restart the clip.
                小树苗有效 = false;
                return;
            }

        }
        else if (当前动画名 == "3A小树苗二段")
        {
            // The cast comes before the tag switch, so tag 1 can pass 临时绑定角色 as the owner of its
            // box; it is the same object as 绑定角色.
            临时绑定角色 = (秽土柱间)绑定角色;
            if (触发帧 == 1)
            {
                绑定角色.播放音效(38);
                // Pushes one entry on tag 1. Tag 2 removes the oldest entry, so each Add must be
                // followed by that removal, and RemoveAt(0) on an empty list throws
                // ArgumentOutOfRangeException.
                临时绑定角色.小树苗是否命中list.Add(true);
                // The second-stage box is larger (2.5×1) than the first, with 25 and "击飞" 8f. Its
                // last tag is "暂无", so a hit from it does not run the stage switch again.
                生成攻击框(
                    new Vector2(特效底座.transform.position.x - 0.5f * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座", new Vector2(2.5f, 1f), "3A小树苗立了", 临时绑定角色,this,
                    new float[] { 0f,2.5f },
                    0.3f, 25, 0,
                    "普攻", "击飞", 8f, "空中受击1",
                    "击飞", 8f, "空中受击1",
                    "击飞", 8f, "空中受击1",
                    "暂无",0f, "受击动作","", "水平击退",
                    0, 1, 20f,
                    10f,
                    "暂无",
                    0f, 0f, 0f, 0f, 0f,
                    "单次",
                     2, 10, "打击", 7, "暂无","暂无"
                    );
                return;

            }
            else if (触发帧 == 2)
            {
                小树苗有效 = false;
                // Clears 小树苗有效 again and removes the entry added at tag 1 of this stage.
                临时绑定角色.小树苗是否命中list.RemoveAt(0);


            }
        }


    }

    /// <summary>
    /// The three checks are separate ifs, not else-ifs; each one tests its own tag, so one call
    /// runs at most one of them. 特效绑定角色 is not used.
    /// </summary>
    public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        // A hit counts only if the target's base x lies within 8 of a point 6 units along 攻击方向
        // from 特效底座. With the base at x 0 and 攻击方向 1 the point is x 6, so targets between x -2 and
        // 14 are accepted.
        if (回调效果 == "2技能命中"
            && Mathf.Abs(命中目标.底座位置.position.x - (特效底座.transform.position.x + 6f * 攻击方向)) <= 8f)
        {
            // The stored target and flag are read at tag 12 of the 2技能 clips to place the binding
            // tree. A later accepted hit replaces an earlier target.
            临时绑定角色.反弹追踪敌方 = 命中目标;
            临时绑定角色.是否二技能命中 = true;


        }

        // Contains stops a target hit again while the same field lasts from being slowed and
        // damaged twice. The list is cleared only when a new pollen clip starts.
        if (回调效果 == "花粉" && !中毒目标list.Contains(命中目标))
        {
            中毒目标list.Add(命中目标);
            // Applies 移速减少(0.4f, 8f) to the target, then starts damage that lasts 8 seconds with a
            // tick every second.
            命中目标.移速减少(0.4f, 8f);
            // The coroutine runs on this MonoBehaviour, so Unity stops the remaining ticks if this
            // effect's GameObject is destroyed or deactivated.
            StartCoroutine(PollenDamage(命中目标, 8f, 1f));
        }

        // All three conditions must hold: the tag, the stage-one clip still playing, and the open
        // window. This keeps one seedling hit from starting the second stage twice.
        if (回调效果 == "小树苗" && 当前动画名 == "3A小树苗" && 小树苗有效)
        {
            // Play with layer 0 and normalized time 0 starts "3A小树苗二段" from its beginning, so its
            // events then run through the "3A小树苗二段" branch above.
            特效动画.Play("3A小树苗二段", 0, 0);
            // Starts the one-second countdown of 当前能量 from 100 to 0.
            StartCoroutine(小树苗能量提示(1));

        }
    }

    /// <summary>
    /// Only the "彩蛋检测" tag, used by the first 奥义 grab, does anything here.
    /// </summary>
    public override void 抓取回调(
        string 回调效果, Character 特效绑定角色, Character 命中目标)
    {if (回调效果 == "彩蛋检测")
        {
            // Logs the name of the grabbed target's parent object.
            print(命中目标.transform.parent.name);
            // Unity names instantiated objects after their prefab with "(Clone)" appended, so this
            // matches a target spawned from the prefab named "解斑".
            if (命中目标.transform.parent.name == "解斑(Clone)")
            {
                // Plays sound 37 and shows the subtitle "斑！！" with 2f.
                绑定角色.播放音效(37);
                显示UI脚本.Instance.字幕显示("斑！！",2f);
            }
        }
    }
    
    /// <summary>
    /// Targets already poisoned by the current pollen field; filled in 命中回调 and cleared at tag 0 of
    /// "二技能木遁长按".
    /// </summary>
    private System.Collections.Generic.List<Character> 中毒目标list =new System.Collections.Generic.List<Character> ();

    /// <summary>
    /// Deals a fixed share of the target's 总血量 once per interval until totalDuration has passed.
    /// With totalDuration 8 and interval 1, ticks land at elapsed 0 through 7, which makes 8 ticks.
    /// </summary>
    private IEnumerator PollenDamage(Character target, float totalDuration, float interval)
    {
        // The amount is taken once at the start and truncated to int. 总血量 10000 gives 65 per tick,
        // 520 over 8 ticks, and any 总血量 below 154 gives 0.
        int damageAmount = (int)(target.总血量 * 0.0065);

        float elapsedTime = 0f;

        while (elapsedTime < totalDuration)
        {
            // The first tick lands at once, before any wait.
            target.伤害结算(damageAmount, -1, 1.5f, 0, false);

            yield return new WaitForSeconds(interval);

            // Elapsed time counts intervals, not real time, so the tick count does not depend on
            // frame timing.
            elapsedTime += interval;
        }
    }
    /// <summary>
    /// Lowers 当前能量 from 100 to 0 over 总时长 seconds and refreshes the status UI as it goes.
    /// </summary>
    private IEnumerator 小树苗能量提示(float 总时长)
    {
        // Progress is measured from Time.time, so the countdown follows real elapsed game time and
        // not the number of loop passes.
        float 动画开始时间 = Time.time;

        float 已播放时间 = 0;
        while (已播放时间 < 总时长)
        {
            已播放时间= Time.time - 动画开始时间;

            // Clamp01 keeps progress in 0 to 1 even when the last wait overshoots 总时长.
            float 当前进度 = Mathf.Clamp01(已播放时间 / 总时长);

            // Energy falls in line with progress: at 0.5 seconds of a 1-second run progress is
            // 0.5, so energy is 100 - 50 = 50.
            绑定角色.当前能量 = 100 - Mathf.RoundToInt(当前进度 * 100);

            // The UI refresh comes after the wait, so each refresh shows the value set before that
            // wait.
            yield return new WaitForSeconds(0.02f);
            显示UI脚本.Instance.状态UI更新();
        }

       
        // Sets energy to exactly 0 after the loop ends; this method does not refresh the UI after
        // this last assignment.
        绑定角色.当前能量 =0;
    }

}
