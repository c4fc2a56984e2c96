/*
 * Effect script for 百战水's skills. Animation events pass an index to B动画事件, which spawns hit and
 * grab boxes, flashes, kunai and explosions, or teleports the character to marker children of this
 * object. Hit and grab boxes carry callback names that route back into 命中回调 and 抓取回调. Grabs named
 * "一技能抓" fill 三段抓取, and Update pins its members to 抓取位置 every frame until 对象池销毁1 clears the list
 * and returns the object to the pool. Child 2 holds the flash and teleport markers, and child 3
 * holds the flash points for 闪光.
 */
using System.Collections.Generic;
using UnityEngine;

public class 百战水技能 : 攻击特效脚本
{
    /// <summary>
    /// n selects a child of child 3 as the flash position; an n past its child count makes GetChild
    /// throw.
    /// </summary>
    public void 闪光(int n)
    {
        生成纯特效(通用特效预制体[0], transform.GetChild(3).GetChild(n).position, new Vector2(1, 1), 攻击方向, "闪光1", "不跟随", this);

    }
    public bool 一技能命中;
    public Transform 抓取位置;
    /// <summary>
    /// Holds the targets caught by grabs with the "一技能抓" callback, in catch order; a target caught
    /// twice appears twice.
    /// </summary>
    public List<Character> 三段抓取;
    private void Update()
    {
        // Keeps the base class's per-frame work, since this Update hides it.
        base.Update();
        if (三段抓取.Count > 0)
        {
            for (int i = 0; i < 三段抓取.Count; i++)
            {
                // Each held target's base is snapped to 抓取位置 every frame, so the targets follow it
                // as it moves.
                三段抓取[i].底座位置.position = 抓取位置.position;
            }
        }
    }

    protected override void B动画事件(int 触发帧)
    {

        switch (触发帧)
        {
            case 0:
                // The "一技能命中" callback marks the target and, from 一技能1段, advances to 一技能2.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0.43f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(6f, 2.2f), "一技能", 绑定角色, this, new float[] { 0f, 5f }, 0.5f, 350, 1, "一技能", "击飞", 7f, "空中受击1", "僵直", 1f, "地面受击1", "暂无", 0f, "无", "暂无", 0f, "受击动作", "", "水平击退", 0, 0, 0f, 0f, "暂无", 0f, 0f, 0f, 0.5f, 0f, "单次", 2, 0, "自定义", 1, "", "一技能命中");
                break;
            case 1:
                // Cases 1 to 3 throw kunai from 11 units ahead at heights 0, +2 and -2. Each case
                // looks up 百战水 twice and does nothing if the character has no 百战水 component.
                if (绑定角色.GetComponent<百战水>())
                {
                    绑定角色.GetComponent<百战水>().生成苦无(new Vector3(transform.position.x + 攻击方向 * 11, transform.position.y));
                }
                break;
            case 2:
                if (绑定角色.GetComponent<百战水>())
                {
                    绑定角色.GetComponent<百战水>().生成苦无(new Vector3(transform.position.x + 攻击方向 * 11, transform.position.y + 2));
                }
                break;
            case 3:
                if (绑定角色.GetComponent<百战水>())
                {
                    绑定角色.GetComponent<百战水>().生成苦无(new Vector3(transform.position.x + 攻击方向 * 11, transform.position.y - 2));
                }
                break;
            case 4:
                // Cases 4 to 6 flash at markers 0 to 2 under child 2 and move the character to the
                // x of markers 4 to 6, keeping its height. Case 7 moves it fully to marker 7,
                // height included.
                生成纯特效(通用特效预制体[0], transform.GetChild(2).GetChild(0).position, new Vector2(1, 1), 攻击方向, "闪光1", "不跟随", this);
               
                绑定角色.底座位置.position = new Vector2(transform.GetChild(2).GetChild(4).position.x, 绑定角色.底座位置.position.y);
                break;
            case 5:
                生成纯特效(通用特效预制体[0], transform.GetChild(2).GetChild(1).position, new Vector2(1, 1), 攻击方向, "闪光1", "不跟随", this);
              
                绑定角色.底座位置.position = new Vector2(transform.GetChild(2).GetChild(5).position.x, 绑定角色.底座位置.position.y);
                break;
            case 6:
                生成纯特效(通用特效预制体[0], transform.GetChild(2).GetChild(2).position, new Vector2(1, 1), 攻击方向, "闪光1", "不跟随", this);
                
                绑定角色.底座位置.position = new Vector2(transform.GetChild(2).GetChild(6).position.x, 绑定角色.底座位置.position.y);
                break;
            case 7:
                绑定角色.底座位置.position = transform.GetChild(2).GetChild(7).position;
                break;
            case 8:
                // The "一技能抓" callback adds caught targets to 三段抓取 for Update to hold.
                生成抓取框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(6f, 2.5f), "二技能抓取", 绑定角色, this, new float[] { 0f, 6f }, 0.4f, 300, 2, "一技能", true, "一技能抓2", "原地抓取", 0.2f, "抓取受击1", 2.5f, "飞雷神抓a", 攻击方向 * 0f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 3, 10, "暂无", 1, "闪白", "暂无", "一技能抓");
                break;
            case 9:
                if (三段抓取.Count == 0)
                {
                    特效转阶段("");
                }
               
                else
                {
                    特效转阶段("");
                   
                }
                break;
                case 10:
                // Cases 10 and 11 branch to 一技能7 or 一技能8 only while the character is still in
                // 一技能6段, so an interrupted animation ignores the late event.
                if (绑定角色.当前动画名 == "一技能6段")
                {
                    绑定角色.攻击转阶段("一技能7", "一技能7段",0,false);
                   
                }
                break;
            case 11:
                if (绑定角色.当前动画名 == "一技能6段")
                {
                    绑定角色.攻击转阶段("一技能8", "一技能8段",0,false);

                }
                break;
                case 12:
                // Passes "不跟随" rather than "跟随底座", with the box centred 10.67 units ahead in the
                // facing direction.
                生成抓取框(new Vector2(transform.position.x + 攻击方向 * 10.67f, transform.position.y), "不跟随", new Vector2(28, 3.1f), "二技能抓取", 绑定角色, this, new float[] { 0f, 6.5f }, 0.3f, 95, 2, "一技能", true, "螺旋丸抓", "固定抓取", 0.5f, "抓取受击1", 0.3f, "螺旋丸抓", 攻击方向 * 3, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 2, 1, "打击", 1, "无", "暂无", "无");

                break;
            case 13:
                // The negative factor centres this box 3.99 units against the facing direction:
                // base x 10 facing -1 gives 13.99.
                生成攻击框(new Vector2(特效底座.transform.position.x + -3.99f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(25, 3.7f), "一技能", 绑定角色, this, new float[] { 0f, 6.5f }, 0.4f, 200, 1, "一技能", "击飞", 23f, "空中受击1", "击飞", 23f, "空中受击1", "击飞", 23f, "空中受击1", "击飞", 23f, "空中受击1", "螺旋丸抓", "水平击退", 0, 0, 0f, 0f, "暂无", 0f, 0f, 0f, 0f, 0f, "上下", 3, 10, "暂无", 0, "暂无", "无");
                break;
            case 14:

                // The explosion is spawned through the character's 生成攻击特效 rather than this script,
                // 14 units ahead.
                绑定角色.生成攻击特效(通用特效预制体[0], new Vector2(transform.position.x + 14 * 攻击方向, transform.position.y), new Vector2(1, 1), 攻击方向, "螺旋丸爆炸1", 绑定角色, 归属, "无", 0);
                break;
            case 15:
                // Case 15 alone uses the second prefab in 通用特效预制体, placed at child 0.
                生成纯特效(通用特效预制体[1],transform.GetChild(0).position, new Vector2(1, 1), 攻击方向, "闪光", "不跟随", this);
                break;
            case 16:

                生成抓取框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(6f, 2f), "二技能抓取", 绑定角色, this, new float[] { 0f, 6.5f }, 0.4f, 90, 2, "一技能", true, "螺旋丸抓", "原地抓取", 0.2f, "抓取受击1", 0.7f, "一技能抓2", 攻击方向 * 0, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 3, 0, "暂无", 1, "闪白", "暂无", "一技能抓");
                break;
            case 17:
                // Also carries "一技能命中", so from 一技能1段 it advances the animation the same way case
                // 0 does.
                生成攻击框(new Vector2(特效底座.transform.position.x + 3.08f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(13f, 2.2f), "一技能", 绑定角色, this, new float[] { 0f, 6.5f }, 0.5f, 150, 1, "一技能", "击飞", 16f, "空中受击1", "击飞", 16f, "空中受击1", "击飞", 16f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 0, 0f, 0f, "暂无", 0f, 0f, 0f, 0f, 0f, "上下", 3, 10, "暂无", 0, "", "一技能命中");
                break;
            case 18:
                // This box comes from the character's own 生成攻击框, not this script's. 击退距离 on its
                // Attack component is overwritten with 20 after creation.
                绑定角色.生成攻击框(new Vector2(特效底座.transform.position.x + 8.24f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(25, 2.2f), "二技能1段", 绑定角色, new float[] { 0f, 6.5f }, 0.15f, 80, 1, "一技能", "击飞", 13f, "空中受击1", "击飞", 13f, "空中受击1", "击飞", 13f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 90f, 2f, "暂无", 0f, 0f, 0f, 0, 0f, "单次", 3, 10, "打击", 7, "暂无", "螺旋丸弹墙").GetComponent<Attack>().击退距离=20;
                break;
            case 19:
                生成攻击框(new Vector2(特效底座.transform.position.x + 7.34f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(17, 2.2f), "一技能", 绑定角色, this, new float[] { 0f, 6.5f }, 0.5f, 200, 1, "一技能", "击飞", 6f, "空中受击1", "僵直", 1f, "地面受击1", "击飞", 6f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15f, 8f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 2, 0, "自定义", 1, "", "飞雷神");
                break;
            case 20:
                // Cases 20 to 22 pass "水平吸附" with 4, 2.54 and 0 times the direction in the next
                // slot. Case 20 also passes 0 where the other hits pass a positive number.
                生成攻击框(new Vector2(特效底座.transform.position.x + 2.53f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(10, 2.5f), "一技能", 绑定角色, this, new float[] { 0f, 6.5f }, 0.3f, 0, 1, "一技能", "纯吸附", 0f, "", "纯吸附", 1f, "", "纯吸附", 0f, "", "暂无", 0f, "受击动作", "", "", 0, 0, 0f, 0f, "水平吸附", 4 * 攻击方向, 0.5f, 15f, 0f, 0f, "单次", 2, 10, "暂无", 0, "", "飞雷神");
                break;
            case 21:
                生成攻击框(new Vector2(特效底座.transform.position.x + 10.7f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(26f, 2.5f), "一技能", 绑定角色, this, new float[] { 0f, 10f }, 0.3f, 90, 1, "一技能", "浮空", 6f, "空中受击1", "浮空", 6f, "空中受击1", "浮空", 6f, "空中受击1", "", 0f, "空中受击1", "", "水平击退", 0, 0, 0f, 0f, "水平吸附", 2.54f * 攻击方向, 0.3f, 9f, 0f, 0f, "单次", 2, 1, "自定义", 1, "暂无", "飞雷神");
                break;
            case 22:
                生成攻击框(new Vector2(特效底座.transform.position.x + 10.7f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(26f, 2.5f), "一技能", 绑定角色, this, new float[] { 0f, 10f }, 0.3f, 90, 1, "一技能", "浮空", 6f, "空中受击1", "浮空", 6f, "空中受击1", "浮空", 6f, "空中受击1", "", 0f, "空中受击1", "", "水平击退", 0, 0, 0f, 0f, "水平吸附", 0f, 0.3f, 13, 0, 0f, "单次", 2, 1, "自定义", 1, "暂无", "飞雷神");
                break;
            case 23:
                百战水 飞雷 = 绑定角色.GetComponent<百战水>();
                // Grabs only while 一技能长按 is positive and 飞雷神 tests true, with the box centred on
                // 飞雷神's base.
                if (飞雷.一技能长按>0 && 飞雷.飞雷神)
                {
                    生成抓取框(new Vector2(飞雷.飞雷神.底座位置.position.x, 飞雷.飞雷神.底座位置.position.y), "不跟随", new Vector2(6f, 2.5f), "二技能抓取", 绑定角色, this, new float[] { 0f, 8f }, 0.2f, 100, 2, "一技能", true, "飞雷神抓a", "原地抓取", 0.2f, "抓取受击1", 2.5f, "无", 攻击方向 * 0f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 3, 0, "暂无", 1, "", "暂无", "一技能抓");
                }
                break;
            case 24:
                float tx24 = 特效底座.transform.position.x;
                if (攻击方向 > 0)
                {
                    tx24 = tx24 + 0f * 0;
                }
                else
                {
                    tx24 = tx24 + 0f * 0;
                }
                生成攻击框(new Vector2(tx24, 特效底座.transform.position.y), "跟随底座", new Vector2(15.74f, 2f), "一技能", 绑定角色, this, new float[] { 0f, 7f }, 0.4f, 400, 1, "一技能", "击飞", 18f, "空中受击2", "击飞", 18f, "空中受击2", "击飞", 18f, "空中受击2", "", 0f, "空中受击1", "", "水平击退", 0, 0, 0f, 0f, "暂无", 0f, 0f, 0f, 0f, 0f, "上下", 3, 10, "暂无", 0, "暂无", "无");
                break;
            case 25:
                // Cases 25 to 27 compute the same x in both branches, 4.8 units ahead: base x 10
                // facing -1 gives 5.2. The three boxes sit at heights 0, +0.6 and -0.6.
                float tx25 = 特效底座.transform.position.x;
                if (攻击方向 > 0)
                {
                    tx25 = tx25 + 攻击方向 * 4.8f;
                }
                else
                {
                    tx25 = tx25 + 攻击方向 * 4.8f;
                }
                生成攻击框(new Vector2(tx25, 特效底座.transform.position.y), "跟随底座", new Vector2(17f, 2f), "一技能", 绑定角色, this, new float[] { 0f, 8f }, 0.3f, 300, 1, "二技能", "击飞", 10f, "空中受击2", "僵直", 0.7f, "地面受击2", "击飞", 11f, "空中受击2", "", 0f, "空中受击1", "", "水平击退", 0, 0, 0f, 0f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 2, 0, "自定义", 1, "暂无", "无");
                break;
            case 26:
                float tx26 = 特效底座.transform.position.x;
                if (攻击方向 > 0)
                {
                    tx26 = tx26 + 4.8f * 攻击方向;
                }
                else
                {
                    tx26 = tx26 + 4.8f * 攻击方向;
                }
                生成攻击框(new Vector2(tx26, 特效底座.transform.position.y +0.6f), "跟随底座", new Vector2(17f, 2f), "一技能", 绑定角色, this, new float[] { 0f, 8f }, 0.3f, 300, 1, "二技能", "击飞", 10f, "空中受击2", "僵直", 0.7f, "地面受击2", "击飞", 11f, "空中受击2", "", 0f, "空中受击1", "", "水平击退", 0, 0, 0f, 0f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 2, 0, "自定义", 1, "暂无", "无");
                break;
            case 27:
                float tx27 = 特效底座.transform.position.x;
                if (攻击方向 > 0)
                {
                    tx27 = tx27 + 攻击方向 * 4.8f;
                }
                else
                {
                    tx27 = tx27 + 攻击方向 * 4.8f;
                }
                生成攻击框(new Vector2(tx27, 特效底座.transform.position.y - 0.6f), "跟随底座", new Vector2(17f, 2f), "一技能", 绑定角色, this, new float[] { 0f, 8f }, 0.3f, 300, 1, "二技能", "击飞", 10f, "空中受击2", "僵直", 0.7f, "地面受击2", "击飞", 11f, "空中受击2", "", 0f, "空中受击1", "", "水平击退", 0, 0, 0f, 0f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 2, 0, "自定义", 1, "暂无", "无");
                break;
                case 28:
                float tx28 = 特效底座.transform.position.x;
                if (攻击方向 > 0)
                {
                    // Case 28 centres its box 0.2 units against the facing direction, and its
                    // "飞雷神1" callback also sets 普攻标记.
                    tx28 = tx28 + -0.2f * 攻击方向;
                }
                else
                {
                    tx28 = tx28 + -0.2f * 攻击方向;
                }
                生成攻击框(new Vector2(tx28, 特效底座.transform.position.y), "跟随底座", new Vector2(7, 1.5f), "普攻", 绑定角色, this, new float[] { 0f, 5f }, 0.5f, 160, 0, "普攻", "击飞", 6f, "空中受击1", "僵直", 0.7f, "地面受击1", "暂无", 0f, "无", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 12f, 6f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 2, 0, "自定义", 1, "", "飞雷神1");
                break;
        }
      

          
    
    }
    /// <summary>
    /// Each of the three callback names calls 飞标 on the hit target through the effect owner's 百战水
    /// component; any other name does nothing.
    /// </summary>
    public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        if (回调效果 == "一技能命中")
        {
            百战水 一闪 = 特效绑定角色.GetComponent<百战水>();
            一闪.飞标(命中目标);
            // Advances only from 一技能1段, so a later hit carrying the same callback only marks the
            // target.
            if (一闪.当前动画名 == "一技能1段")
            {
                一闪.攻击转阶段("一技能2", "一技能2段");
            }


        }
        if(回调效果 == "飞雷神")
        {
            特效绑定角色.GetComponent<百战水>().飞标(命中目标);
        }
        if (回调效果 == "飞雷神1")
        {
            百战水 一闪 = 特效绑定角色.GetComponent<百战水>();
            一闪.飞标(命中目标);
            一闪.普攻标记 = true;
          
        }
    }
    public override void 抓取回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        // Only "一技能抓" is recorded; any other grab callback is ignored here.
        if (回调效果 == "一技能抓")
        {
            三段抓取.Add(命中目标);
          
        }

    }
    /// <summary>
    /// Resets the inherited event and fade timers and the grab list before pooling, so a reused
    /// instance neither replays stale events nor keeps snapping old targets.
    /// </summary>
    public void 对象池销毁1()
    {
        特殊功能 = "";
        特殊序号 = 0;
        特效事件效果 = "";
        是否开始特效事件 = false;
        特效事件计时 = 0;
        是否开始消失 = false;
        消失计时 = 0;
        三段抓取.Clear();

        ObjectPool.Instance.PushObject(gameObject);

    }
    

}
