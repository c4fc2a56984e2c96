/*
 * Drives a skill effect from animation events. B动画事件 reads the clip playing on layer 0 of 特效动画
 * and, by the 触发帧 value the event passes, spawns attack or grab boxes, visual effects, sounds and
 * camera effects placed from 特效底座 and 攻击方向. In 贝利亚吸, a wide box collects hit targets into 贝利亚吸取目标
 * through 命中回调. A near box can switch the animation to 贝利亚抓, and pooled chain objects link this
 * object to each collected target. 追踪 can snap the base onto the nearest opposing character before
 * the boxes of 贝利亚连抓 spawn.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class 贝利亚特效脚本 : 攻击特效脚本
{

    /// <summary>
    /// Filled by 命中回调 once for each hit of the wide 贝利亚吸 detection box, with no duplicate check,
    /// and emptied only at 贝利亚吸 frame 4.
    /// </summary>
    public List<Character> 贝利亚吸取目标;
    /// <summary>
    /// Pooled chain objects created at 贝利亚吸 frame 1, where entry i is set up for entry i of
    /// 贝利亚吸取目标.
    /// </summary>
    public List<GameObject> 贝利亚吸取链=new List<GameObject>();
    /// <summary>
    /// Prefab passed to ObjectPool for each chain; it must carry 贝利亚闪电脚本, because frame 1 reads
    /// that component from every object it gets.
    /// </summary>
    public GameObject 贝利亚吸取目标链;


    protected override void B动画事件(int 触发帧)
    {
        // Each branch tests the name of the first clip on layer 0, so a 触发帧 value only has meaning
        // within one clip, and the same number does different things in each clip.
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "贝利亚吸")
        {
            // Wide detection box centered 10 units ahead in the facing direction, e.g. base x 0
            // with 攻击方向 1 gives center x 10; its last argument is the string 命中回调 uses to add each
            // hit target to 贝利亚吸取目标.
            if (触发帧 == 0)
            {
                // 0 0~30 10X4 范围
                生成攻击框(
                    new Vector2(特效底座.transform.position.x + 10 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座", new Vector2(40, 4), "贝利亚检测", 绑定角色, this,
                    //帧信息
                    new float[] { 0.0f, 10.0f }, 0.1f, 0,
                    //以下为目标为地方时的信息
                    2, "通灵", "检测", 8f,
                    "空中受击1", "检测", 1f,
                    "地面受击2", "检测", 1f,
                    "地面受击2", "检测", 0f,
                    //以下为目标为地方时的信息2
                    "受击动作", "", "暂无",
                    //以下是通用值
                    2, 1, 15f, 15f,
                    //以下为后续效果 来自于敌方
                    "暂无", 0f, 0f, 0f, 0f, 0f,
                    //以下为后续效果 来自于己方
                    "单次", 1, 0, "暂无", 0, "暂无", "贝利亚吸检测对方"
                    );
            }
            else if (触发帧 == 1)
            {
                // Near detection box centered 2 units ahead; its last argument is the string that
                // makes 命中回调 play 贝利亚抓, so a hit here leaves this clip.
                生成攻击框(
                    new Vector2(特效底座.transform.position.x + 2 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座", new Vector2(10, 3), "贝利亚检测", 绑定角色, this,
                    //帧信息
                    new float[] { 0.0f, 10.0f }, 0.85f, 0,
                    //以下为目标为地方时的信息
                    2, "通灵", "检测", 8f,
                    "空中受击1", "检测", 1f,
                    "地面受击2", "检测", 1f,
                    "地面受击2", "检测", 0f,
                    //以下为目标为地方时的信息2
                    "受击动作", "", "暂无",
                    //以下是通用值
                    2, 1, 15f, 15f,
                    //以下为后续效果 来自于敌方
                    "暂无", 0f, 0f, 0f, 0f, 0f,
                    //以下为后续效果 来自于己方
                    "单次", 1, 0, "暂无", 0, "暂无", "贝利亚抓检测对方"
                );
                // Chain i is set up through 贝利亚吸取链[i], which pairs it with target i only while the
                // list starts empty. 贝利亚抓 and 贝利亚连抓 return chains to the pool without removing
                // them from the list, and only frame 4 of this clip clears it.
                if (贝利亚吸取目标.Count>0)
                {
                    for(int i=0;i< 贝利亚吸取目标.Count;i++)
                    {
                        float xxx;
                        // The chain's horizontal anchor offset mirrors with the facing direction:
                        // 7.5 when 攻击方向 is 1, -7.5 for any other value.
                        if (攻击方向 == 1)
                        {
                            xxx = 7.5f;
                        }
                        else
                        {
                            xxx = -7.5f;
                        }
                        贝利亚吸取链.Add( ObjectPool.Instance.GetObject(贝利亚吸取目标链));
                        // Each chain follows the target's transform and this object's transform,
                        // anchored at the offset (xxx, 5.7) from this object.
                        贝利亚吸取链[i].GetComponent<贝利亚闪电脚本>().敌方tr = 贝利亚吸取目标[i].transform;
                        贝利亚吸取链[i].GetComponent<贝利亚闪电脚本>().我方tr = this.transform;
                        贝利亚吸取链[i].GetComponent<贝利亚闪电脚本>().x偏差 = xxx;
                        贝利亚吸取链[i].GetComponent<贝利亚闪电脚本>().y偏差 = 5.7f;
                    }
                }
            }
            else if (触发帧 == 2)
            {
                // Frame 0 of 贝利亚连抓 then returns to the pool the chains made at frame 1.
                特效动画.Play("贝利亚连抓");
            }
            else if (触发帧 == 3)
            {
                // Same footprint as the frame 0 box, 40 by 4 and 10 units ahead, with 纯吸附 entries;
                // its callback string 暂无 matches no case in 命中回调, so its hits add no targets.
                生成攻击框(
                    new Vector2(特效底座.transform.position.x + 10 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座", new Vector2(40, 4), "贝利亚吸", 绑定角色, this,
                    //帧信息
                    new float[] { 0.0f, 10.0f }, 0.1f, 0,
                    //以下为目标为地方时的信息
                    1, "通灵", "纯吸附", 0f,
                    "空中受击1", "纯吸附", 0f,
                    "地面受击1", "纯吸附", 0f,
                    "地面受击2", "暂无", 0f,
                    //以下为目标为地方时的信息2
                    "受击动作", "", "暂无",
                    //以下是通用值
                    2, 1, 15f, 15f,
                    //以下为后续效果 来自于敌方
                    "中心吸附", -7 * 攻击方向, 0.1f, 30f, 0f, 0f,
                    //以下为后续效果 来自于己方
                    "单次", 1, 0, "暂无", 0, "暂无", "暂无"
                );
            }
            else if (触发帧 == 5)
            {
                // Random.Range with int arguments excludes the upper bound, so it returns 0 or 1,
                // and sounds 8 and 9 are each picked half the time.
                if (Random.Range(0, 2) == 0) 播放音效(8);
                else 播放音效(9);
            }
            else if (触发帧 == 4)
            {
                // Empties both lists without returning chains to ObjectPool; that return happens
                // only at frame 0 of 贝利亚抓 or 贝利亚连抓.
                贝利亚吸取目标.Clear();
                贝利亚吸取链.Clear();
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "贝利亚抓")
        {
            if (触发帧 == 0)
            {
                // Returns every chain to the pool but keeps the references, so the list keeps its
                // count until 贝利亚吸 frame 4 clears it.
                if (贝利亚吸取链.Count>0)
                {
                    for(int i=0;i< 贝利亚吸取链.Count; i++)
                    {
                        ObjectPool.Instance.PushObject(贝利亚吸取链[i].gameObject);
                    }
                }
            }
            else if (触发帧 == 1)
            {
                // The grab boxes of this clip share the 固定抓取 mode and a height of 3.5. They differ
                // in center offset, width of 16 or 10, the numbers after 固定抓取 and after the
                // reaction name, and the 攻击方向-scaled value: 1 here, 0.5 at frame 5, 0 at frame 2,
                // -1 at frame 3, -4 at frame 4 and -4.5 at frame 6.
                生成抓取框(
                    new Vector2(特效底座.transform.position.x + 3 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座", new Vector2(16, 3.5f), "贝利亚抓取", 绑定角色, this,
                    //帧信息
                    new float[] { 0.0f, 7f }, 0.2f, 150,
                     //以下为目标受击时的信息,目标为地方时
                    2, "通灵", true,
                    //以下为目标为地方时的信息2
                    "贝利亚抓取", "固定抓取", 4f, "抓取受击1", 4f, "贝利亚抓取", 攻击方向 * 1f, "水平击退",
                   //以下是通用值
                    2, 1, 30f, 50f,
                     //以下为后续效果 来自于敌方
                    0, 0,
                   //以下为后续效果 来自于己方
                    "单次", 1, 1, "打击", 1, "暂无", "暂无", "暂无"
                    );
            }
            else if (触发帧 == 5)
            {

                // Each branch tests one exact value, so this case being checked before frames 2, 3
                // and 4 has no effect on which one runs.
                生成抓取框(new Vector2(特效底座.transform.position.x + 2 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(16, 3.5f), "贝利亚抓取", 绑定角色, this,
                    //帧信息
                    new float[] { 0.0f, 7f }, 0.2f, 150,
                     //以下为目标受击时的信息,目标为地方时
                    2, "通灵", true,
                    //以下为目标为地方时的信息2
                    "贝利亚抓取", "固定抓取", 6f, "抓取受击1", 8f, "贝利亚抓取", 攻击方向 * 0.5f, "水平击退",
                   //以下是通用值
                    2, 1, 30f, 50f,
                     //以下为后续效果 来自于敌方
                    0, 0,
                   //以下为后续效果 来自于己方
                    "单次", 1, 1, "打击", 1, "暂无", "暂无", "暂无"
                    );

            }
            else if (触发帧 == 2)
            {
                生成抓取框(
                    new Vector2(特效底座.transform.position.x + 2 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座", new Vector2(10, 3.5f), "贝利亚抓取", 绑定角色, this,
                    //帧信息
                    new float[] { 0.0f, 7f }, 0.2f, 0,
                     //以下为目标受击时的信息,目标为地方时
                    2, "通灵", true,
                    //以下为目标为地方时的信息2
                    "贝利亚抓取", "固定抓取", 7f, "抓取受击1", 4f, "贝利亚抓取", 攻击方向 * 0f, "水平击退",
                   //以下是通用值
                    2, 1, 30f, 50f,
                     //以下为后续效果 来自于敌方
                    0, 0,
                   //以下为后续效果 来自于己方
                    "单次", 1, 1, "打击", 1, "暂无", "暂无", "暂无"
                    );
            }
            else if (触发帧 == 3)
            {
                生成抓取框(
                    new Vector2(特效底座.transform.position.x + 2 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座", new Vector2(10, 3.5f), "贝利亚抓取", 绑定角色, this,
                    //帧信息
                    new float[] { 0.0f, 7f }, 0.2f, 0,
                     //以下为目标受击时的信息,目标为地方时
                    2, "通灵", true,
                    //以下为目标为地方时的信息2
                    "贝利亚抓取", "固定抓取", 7f, "抓取受击1", 4f, "贝利亚抓取", 攻击方向 * -1f, "水平击退",
                   //以下是通用值
                    2, 1, 30f, 50f,
                     //以下为后续效果 来自于敌方
                    0, 0,
                   //以下为后续效果 来自于己方
                    "单次", 1, 1, "打击", 1, "暂无", "暂无", "暂无"
                    );
            }
            else if (触发帧 == 4)
            {
                // Slam of this clip: the grab box uses the 躺地 reaction. A ground crater from
                // 通用特效预制体[0] is then spawned 5 units opposite the facing direction at scale 1.5,
                // together with a screen shake and a 0.2 color inversion.
                生成抓取框(
                    new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座", new Vector2(10, 3.5f), "贝利亚抓取", 绑定角色, this,
                    //帧信息
                    new float[] { 0.0f, 7f }, 0.2f, 200,
                     //以下为目标受击时的信息,目标为地方时
                    2, "通灵", true,
                    //以下为目标为地方时的信息2
                    "贝利亚抓取", "固定抓取", 0f, "躺地", 4f, "贝利亚抓取", 攻击方向 * -4f, "水平击退",
                   //以下是通用值
                    2, 1, 30f, 50f,
                     //以下为后续效果 来自于敌方
                    0, 0,
                   //以下为后续效果 来自于己方
                    "单次", 3, 2, "打击", 1, "暂无", "暂无", "暂无"
                    );
                生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x + 攻击方向 * (-5), 特效底座.transform.position.y),
                      new Vector2(1.5f, 1.5f),
                      攻击方向, "砸地坑", "不跟随", this);
            战斗通用事件.Instance.屏幕抖动("", 3);
                // Needs a RadialBlur component on the camera tagged MainCamera that Camera.main
                // returns.
                Camera.main.GetComponent<RadialBlur>().反色(0.2f);
            }
            else if (触发帧 == 6)
            {
                生成抓取框(
                    new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座", new Vector2(10, 3.5f), "贝利亚抓取", 绑定角色, this,
                    //帧信息
                    new float[] { 0.0f, 7f }, 0.2f, 50,
                     //以下为目标受击时的信息,目标为地方时
                    2, "通灵", true,
                    //以下为目标为地方时的信息2
                    "贝利亚抓取", "固定抓取", 0f, "躺地", 4f, "贝利亚抓取", 攻击方向 * -4.5f, "水平击退",
                   //以下是通用值
                    2, 1, 30f, 50f,
                     //以下为后续效果 来自于敌方
                    0, 0,
                   //以下为后续效果 来自于己方
                    "单次", 1, 1, "打击", 1, "暂无", "暂无", "暂无"
                    );
            }
            else if (触发帧 == 61)
            {

                // This attack box sits 4.5 units opposite the facing direction, on the other side
                // of the base from the earlier grab boxes of this clip.
                生成攻击框(
                    new Vector2(特效底座.transform.position.x - 4.5f*攻击方向, 特效底座.transform.position.y),
                    "跟随底座", new Vector2(10f, 2), "贝利亚抓取", 绑定角色, this,
                    //帧信息
                    new float[] { 0.0f, 3f }, 0.15f, 50,
                     //以下为目标受击时的信息,目标为地方时
                    1, "通灵", "暂无", 13f,
                    //以下为目标为地方时的信息2
                    "空中受击1", "暂无", 15f, "空中受击1", "暂无", 15f, "空中受击1", 
                    "僵直", 2.5f,    "躺地", "贝利亚抓取", "停止",
                   //以下是通用值
                    1, 1, 15f, 10f,
                     //以下为后续效果 来自于敌方
                    "暂无", 0f, 0f, 0f, 0.2f, 0f,
                   //以下为后续效果 来自于己方
                    "暂无", 0, 0, "暂无", 1, "暂无", "暂无"
                    );
            }
            else if (触发帧 == 7)
            {
                // Closing hit of 贝利亚抓: an 18 by 4.5 box 6 units opposite the facing direction,
                // with 击飞 reactions and a 定格 follow-up, plus a radial blur on the main camera.
                生成攻击框(
                    new Vector2(特效底座.transform.position.x - 6 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座", new Vector2(18, 4.5f), "贝利亚抓取", 绑定角色, this,
                    //帧信息
                    new float[] { 0.0f, 7f }, 0.3f, 300, 
                     //以下为目标受击时的信息,目标为地方时
                    1, "通灵", "击飞", 13f,
                    //以下为目标为地方时的信息2
                    "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1",
                    "暂无",  15f,  "空中受击1", "", "水平击退",
                   //以下是通用值
                    1, 1, 15f, 10f,
                     //以下为后续效果 来自于敌方
                    "暂无", 0f, 0f, 0f, 0.15f, 0f,
                   //以下为后续效果 来自于己方
                    "定格", 3, 0, "打击", 1, "暂无", "暂无"
                    );
                Camera.main.GetComponent<RadialBlur>().径向模糊(3f,0.5f);
            }

        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "贝利亚连抓")
        {
            if (触发帧 == 0)
            {
                // Same pool return as 贝利亚抓 frame 0. It covers the path where 贝利亚吸 frame 2 switched
                // here, instead of a near-box hit switching to 贝利亚抓.
                if (贝利亚吸取链.Count > 0)
                {
                    for (int i = 0; i < 贝利亚吸取链.Count; i++)
                    {
                        ObjectPool.Instance.PushObject(贝利亚吸取链[i].gameObject);
                    }
                }
            }
            else if (触发帧 == 1)
            {
                // Snaps the effect base onto the nearest opposing character when it is at most 12
                // units away horizontally and 4 vertically, so the boxes that follow, centered on
                // the base, land on it.
                追踪(12,4);
            }
            else if (触发帧 == 2)
            {
                生成攻击框(
                    new Vector2(特效底座.transform.position.x+0 * 攻击方向, 特效底座.transform.position.y),
                    "不跟随", new Vector2(13, 3.5f), "贝利亚", 绑定角色, this,
                    //帧信息
                    new float[] { 0.0f, 7.5f }, 0.2f, 50,
                    //以下为目标为地方时的信息
                    1, "通灵", "击飞", 3f,
                    "空中受击1", "僵直", 1.8f,
                    "地面受击1", "触地", 1.8f, "地面受击1", "暂无", 0.0f,
                    //以下为目标为地方时的信息2
                    "受击动作", "", "水平击退",
                    //以下是通用值
                    1, 1, 5f, 8f,
                    //以下为后续效果 来自于敌方
                    "暂无", 0f, 0f, 0f, 0.05f, 0f,
                    //以下为后续效果 来自于己方
                    "单次", 1, 4, "打击", 2, "暂无", "暂无"
                    );
            }
            else if (触发帧 == 3)
            {
                // Frames 3 and 4 spawn the same 12 by 3.5 box on the base and differ in one
                // follow-up number, 2 here and 1 at frame 4; each adds a radial blur.
                生成攻击框(
                    new Vector2(特效底座.transform.position.x + 0 *攻击方向 , 特效底座.transform.position.y),
                    "跟随底座", new Vector2(12, 3.5f), "贝利亚", 绑定角色, this,
                    //帧信息
                    new float[] { 0.0f, 8f }, 0.3f, 100,
                    //以下为目标为地方时的信息
                    1, "通灵", "击飞", 6f,
                    "空中受击2", "击飞", 12f,
                    "空中受击2", "击飞", 12f, "空中受击2", "暂无", 0.0f,
                    //以下为目标为地方时的信息2
                    "受击动作", "", "水平击退",
                    //以下是通用值
                    1, 1, 15f, 6f,
                    //以下为后续效果 来自于敌方
                    "暂无", 0f, 0f, 0f, 0f, 0f,
                    //以下为后续效果 来自于己方
                    "暂无", 1, 2, "打击", 4, "暂无", "暂无"
                    );
                Camera.main.GetComponent<RadialBlur>().径向模糊(2f, 0.5f);
            }
            else if (触发帧 == 4)
            {
                生成攻击框(
                    new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座", new Vector2(12, 3.5f), "贝利亚", 绑定角色, this,
                    //帧信息
                    new float[] { 0.0f, 8f }, 0.3f, 100,
                    //以下为目标为地方时的信息
                    1, "通灵", "击飞", 6f,
                    "空中受击2", "击飞", 12f,
                    "空中受击2", "击飞", 12f,  "空中受击2", "暂无", 0.0f,
                    //以下为目标为地方时的信息2
                    "受击动作", "", "水平击退",
                    //以下是通用值
                    1, 1, 15f, 6f,
                    //以下为后续效果 来自于敌方
                    "暂无", 0f, 0f, 0f, 0f, 0f,
                    //以下为后续效果 来自于己方
                    "暂无",  1, 1, "打击", 4, "暂无", "暂无"
                    );
                Camera.main.GetComponent<RadialBlur>().径向模糊(2f,0.5f);
            }
            else if (触发帧 == 5)
            {
                生成抓取框(
                    new Vector2(特效底座.transform.position.x + 2 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座", new Vector2(10, 3.5f), "贝利亚抓取", 绑定角色, this,
                    //帧信息
                    new float[] { 0.0f, 7f }, 0.2f, 100,
                     //以下为目标受击时的信息,目标为地方时
                    2, "通灵", true,
                    //以下为目标为地方时的信息2
                    "贝利亚抓取", "固定抓取", 7f, "抓取受击1", 4f, "贝利亚抓取", 攻击方向 * 0f, "水平击退",
                   //以下是通用值
                    2, 1, 30f, 50f,
                     //以下为后续效果 来自于敌方
                    0, 0,
                   //以下为后续效果 来自于己方
                    "单次", 1, 2, "打击", 1, "暂无", "暂无", "暂无"
                    );
            }
            else if (触发帧 == 6)
            {
                生成抓取框(
                    new Vector2(特效底座.transform.position.x - 2 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座", new Vector2(12, 3.5f), "贝利亚抓取", 绑定角色, this,
                    //帧信息
                    new float[] { 0.0f, 7f }, 0.2f, 100,
                     //以下为目标受击时的信息,目标为地方时
                    2, "通灵", true,
                    //以下为目标为地方时的信息2
                    "贝利亚抓取", "固定抓取", 0f, "躺地", 4f, "贝利亚抓取", 攻击方向 * -2f, "水平击退",
                   //以下是通用值
                    2, 1, 30f, 50f,
                     //以下为后续效果 来自于敌方
                    0, 0,
                   //以下为后续效果 来自于己方
                    "单次", 1, 3, "打击", 1, "暂无", "暂无", "暂无"
                    );
            }
            else if (触发帧 == 7)
            {
                生成攻击框(
                    new Vector2(特效底座.transform.position.x - 2 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座", new Vector2(10, 3.5f), "贝利亚抓取", 绑定角色, this,
                    //帧信息
                    new float[] { 0.0f, 7f }, 0.2f, 200,
                     //以下为目标受击时的信息,目标为地方时
                    1, "通灵", "击飞", 10f,
                    //以下为目标为地方时的信息2
                    "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1",
                    "击飞", 12f,   "空中受击1",     "贝利亚抓取", "水平击退",
                   //以下是通用值
                    1, 1, 15f, 10f,
                     //以下为后续效果 来自于敌方
                    "暂无", 0f, 0f, 0f, 0.15f, 0f,
                   //以下为后续效果 来自于己方
                    "单次", 3, 2, "打击", 1, "暂无", "暂无"
                    );
                战斗通用事件.Instance.屏幕抖动("", 3);
                生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x + 攻击方向 * (-5), 特效底座.transform.position.y),
                    new Vector2(1.5f, 1.5f),
                    攻击方向, "砸地坑", "不跟随", this);
                Camera.main.GetComponent<RadialBlur>().反色(0.1f);
            }
        }
    }



    /// <summary>
    /// Scans every Character for the closest one whose 角色归属 is the side opposite 归属, within a
    /// starting limit of 100 units; ties go to the later one because the test uses &lt;=. With no
    /// match, 位置 stays (0, 0), so the base moves to the world origin if that lies within range. Any
    /// other 归属 value does nothing.
    /// </summary>
    public void 追踪(float 追踪x,float 追踪y)
    {
        float 距离 = 100;
        Vector2 位置 = new Vector2(0.0f, 0.0f);
        Character[] 角色 = null;
        if (归属 == "己方")
        {
            // A try with only a finally does not stop an exception from FindObjectsOfType: the
            // finally block runs with 角色 still null, skips the scan, and the exception then
            // propagates.
            try
            {
                角色 =FindObjectsOfType<Character>();
            }
            finally
            {
                if (角色 != null)
                {
                    for(int i = 0; i < 角色.Count(); i++)
                    {
                        if (角色[i].角色归属 == "敌方"&& Vector2.Distance(角色[i].底座位置.position, 特效底座.transform.position) <= 距离)
                        {
                            距离 = Vector2.Distance(角色[i].底座位置.position, 特效底座.transform.position);
                            位置 = 角色[i].底座位置.position;

                        }
                    }

                    // Both axis limits must hold: with 追踪(12, 4), a target 10 right and 3 up is
                    // snapped to, while one 13 right is not and the base keeps its place.
                    if (Mathf.Abs(位置.x - 特效底座.transform.position.x) <= 追踪x && Mathf.Abs(位置.y - 特效底座.transform.position.y) <= 追踪y)
                    {
                        特效底座.transform.position = 位置;

                    }
                }
            }
        }
        else if (归属 == "敌方")
        {
            // This mirrors the 己方 branch with the sides swapped.
            try
            {
                角色 = FindObjectsOfType<Character>();
            }
            finally
            {
                if (角色 != null)
                {
                    for (int i = 0; i < 角色.Count(); i++)
                    {
                        if (角色[i].角色归属 == "己方" && Vector2.Distance(角色[i].底座位置.position, 特效底座.transform.position) <= 距离)
                        {
                            距离 = Vector2.Distance(角色[i].底座位置.position, 特效底座.transform.position);
                            位置 = 角色[i].底座位置.position;
                        }
                    }

                    if (Mathf.Abs(位置.x - 特效底座.transform.position.x) <= 追踪x && Mathf.Abs(位置.y - 特效底座.transform.position.y) <= 追踪y)
                    {
                        特效底座.transform.position = 位置;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Matches the callback strings that the 贝利亚吸 detection boxes end with: hits from the wide box
    /// are collected, and each hit from the near box plays 贝利亚抓.
    /// </summary>
    public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        if (回调效果 == "贝利亚吸检测对方")
        {
            贝利亚吸取目标.Add(命中目标);
        }
        else if (回调效果 == "贝利亚抓检测对方")
        {
            特效动画.Play("贝利亚抓");
        }

    }
    public override void 抓取回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
    }
}
