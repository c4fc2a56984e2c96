/*
 * Turns animator frame events into hit boxes and effects for one character's skills. B动画事件 checks
 * the clip playing on layer 0 and the frame index, then spawns an attack box with that clip's
 * parameters, or changes stage, shakes the screen, plays a sound and stops movement. Boxes
 * carrying a callback tag report hits through 命中回调. On the first "一技能命中" hit of a cast, it stores
 * the target on the character's 虚白 component, returns this effect to the pool and spawns a
 * follow-up box and a pure effect.
 */
using UnityEngine;

public class 虚白一技能 : 攻击特效脚本
{
    /// <summary>
    /// Set false on frame 0 of 虚白子技能1, 虚白子技能2 and 虚白一技能, and set true by the first "一技能命中"
    /// callback, so the follow-up runs once per cast.
    /// </summary>
    public bool 一技能是否命中;
    public void Update()
    {

        base.Update();
    }
    //接受动画帧事件
    protected override void B动画事件(int 触发帧)
    {
        // Indexes the first clip of layer 0, so a clip must be playing there when any frame event
        // arrives.
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "虚白子技能1")
        {
            if (触发帧 == 0)
            {
                一技能是否命中 = false;
                是否飞行物 = true;
                // The x offset scales with 攻击方向, so a facing of -1 puts the box centre 0.71 units
                // left of the base. The "子技能命中" tag routes hits to the matching callback branch.
                生成攻击框(new Vector2((特效底座.transform.position.x + 0.71f * 攻击方向), 特效底座.transform.position.y), "跟随底座", new Vector2(4.84f, 2.2f), "一技能", 绑定角色, this, new float[2] { 0f, 8.5f }, 0.2f, 50, 1, "子技能", "击飞", 5, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 0, 0f, 0f, "水平吸附", 攻击方向 * 1.5f, 1f, 50f, 0f, 0f, "上下", 0, 1, "暂无", 0, "暂无", "子技能命中");
            }
            else if (触发帧 == 1)
            {
                // Does the same stage change and stop as the "子技能命中" callback, but plays sound 0
                // instead of the character's sound 25.
                特效转阶段("", 0);
                战斗通用事件.Instance.屏幕抖动("", 3);
                播放音效(0);
                水平移动(0, 0);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "虚白子技能2")
        {
            if (触发帧 == 0)
            {
                一技能是否命中 = false;
                是否飞行物 = true;
                // Needs a RadialBlur component on the main camera; GetComponent gives null without
                // one.
                Camera.main.GetComponent<RadialBlur>().径向模糊(3f, 0.3f);
                生成攻击框(new Vector2((特效底座.transform.position.x + 2.28f * 攻击方向), 特效底座.transform.position.y), "跟随底座", new Vector2(8.37f, 2.2f), "一技能", 绑定角色, this, new float[2] { 0f, 10f }, 0.1f, 400, 1, "子技能", "击飞", 15, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 0, 0f, 0f, "暂无", 0f, 0f, 0f, 0.4f, 0, "两次", 3, 10, "暂无", 0, "暂无", "");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一追二a")
        {
            if (触发帧 == 0)
            {
                // "不跟随" leaves this box at its spawn point, 5.9 units forward, instead of
                // following the base.
                生成攻击框(new Vector2((特效底座.transform.position.x + 5.9f * 攻击方向), 特效底座.transform.position.y), "不跟随", new Vector2(13.17f, 1.5f), "一技能", 绑定角色, this, new float[2] { 0f, 8f }, 0.2f, 150, 0, "普攻", "击飞", 9f, "空中受击2", "僵直", 0.7f, "地面受击2", "击飞", 10f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 20f, 5f, "水平吸附", 7.5f * 攻击方向, 0.1f, 40f, 0f, 0f, "两次", 2, 0, "斩击", 2, "暂无", "");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "虚白一技能")//一技能
        {
            if (触发帧 == 0)
            {
                一技能是否命中 = false;
                是否飞行物 = true;
                // The offset is 攻击方向 itself, one unit ahead. The "一技能命中" tag triggers the
                // follow-up in 命中回调.
                生成攻击框(new Vector2((特效底座.transform.position.x + 攻击方向), 特效底座.transform.position.y), "跟随底座", new Vector2(4.8f, 1.75f), "一技能", 绑定角色, this, new float[2] { 0f, 7.5f }, 0.5f, 50, 1, "一技能", "击飞", 0, "空中受击1", "击飞", 0f, "空中受击1", "击飞", 0f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 0, 0f, 0f, "暂无", 0f, 0f, 0f, 0f, 0, "上下", 0, 0, "暂无", 0, "暂无", "一技能命中");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "虚白组合技1")//组合技
        {
            if (触发帧 == 0)
            {
                // The "虚白组合技" tag only stores the hit target and does not touch 一技能是否命中.
                生成攻击框(new Vector2((特效底座.transform.position.x + 攻击方向 * 8.79f), 特效底座.transform.position.y), "不跟随", new Vector2(20f, 2.6f), "一技能", 绑定角色, this, new float[2] { 0f, 10f }, 0.5f, 900, 1, "一技能", "击飞", 20, "空中受击1", "击飞", 20f, "空中受击1", "击飞", 20f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 0, 0f, 0f, "暂无", 0f, 0f, 0f, 0.4f, 0, "两次", 3, 0, "暂无", 0, "暂无", "虚白组合技");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "虚白奥义")//奥义
        {
            if (触发帧 == 0)
            {
                // Each of the three frames of 虚白奥义 centres a box on the base with no offset. Frame
                // 0 deals 120, frame 1 deals 100 and frame 2 deals 300.
                生成攻击框(new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), "不跟随", new Vector2(33f, 6f), "奥义", 绑定角色, this, new float[2] { 0f, 15f }, 0.1f, 120, 1, "奥义", "浮空", 7, "空中受击1", "浮空", 7f, "空中受击1", "浮空", 7f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 1f, 15f, "暂无", 0f, 0.1f, 20f, 0.05f, 0, "上下", 2, 0, "打击", 1, "暂无", "");
            }
            else if (触发帧 == 1)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), "不跟随", new Vector2(33f, 6f), "奥义", 绑定角色, this, new float[2] { 0f, 20f }, 0.1f, 100, 1, "奥义", "浮空", 3, "空中受击1", "击飞", 9f, "空中受击1", "击飞", 9f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 1f, 15f, "暂无", 0f, 0.1f, 20f, 0.05f, 0, "上下", 1, 0, "打击", 1, "暂无", "");
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), "不跟随", new Vector2(35f, 6f), "奥义", 绑定角色, this, new float[2] { 0f, 20f }, 0.1f, 300, 1, "奥义", "击飞", 16, "空中受击1", "击飞", 18f, "空中受击1", "击飞", 18f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 50f, 5f, "暂无", 0f, 0.1f, 20f, 0.25f, 0, "上下", 1, 0, "打击", 1, "暂无", "");
            }
        }
    }
    //自定义效果回调
    public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        // Later "一技能命中" hits in the same cast are ignored once the flag is true.
        if (回调效果 == "一技能命中" && 一技能是否命中 == false)//技能一
        {
            一技能是否命中 = true;
            //获取角色并更改储存的目标
            虚白 虚白子脚本 = 绑定角色.GetComponent<虚白>();
            if (虚白子脚本)
            {
                虚白子脚本.一技能追踪目标 = 命中目标;
            }
            //销毁特效
            对象池销毁();
            //生成攻击框
            生成攻击框(new Vector2((特效底座.transform.position.x + 攻击方向), 特效底座.transform.position.y), "不跟随", new Vector2(5f, 1.75f), "一技能", 绑定角色, this, new float[2] { 0f, 6.8f }, 0.1f, 500, 1, "一技能", "击飞", 13f, "空中受击1", "击飞", 16f, "空中受击1", "击飞", 16f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 17f, 7f, "暂无", 0, 0.1f, 20f, 0.05f, 0, "上下", 3, 10, "斩击", 2, "暂无", "");
            // Spawns the effect named "虚白一技能2" from the first shared prefab, using this object's
            // transform after the pool call.
            生成纯特效(通用特效预制体[0], transform.position, transform.localScale, 攻击方向, "虚白一技能2", "不跟随", this);
        }
        else if (回调效果 == "子技能命中")
        {
            特效转阶段("", 0);
            水平移动(0, 0);
            绑定角色.播放音效(25);
        }
        else if (回调效果 == "虚白组合技")//组合技
        {
            //获取角色并更改储存的目标
            虚白 虚白子脚本 = 绑定角色.GetComponent<虚白>();
            // Without a 虚白 component the target is not stored, and the branch does nothing else.
            if (虚白子脚本)
            {
                虚白子脚本.一技能追踪目标 = 命中目标;
            }
        }
    }
}
