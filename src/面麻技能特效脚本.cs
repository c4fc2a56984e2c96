/*
 * Turns animation events from a character's skill effects into attack boxes, grab boxes, screen
 * shakes and camera effects. B动画事件 reads the name of the clip playing on layer 0 of 特效动画, picks
 * that clip's branch, then switches on the trigger frame number, so each hit's timing depends on
 * where the events sit in the clip. Every box position is read fresh from 特效底座, and horizontal
 * offsets are multiplied by 攻击方向 so the layout mirrors with facing. 命中回调 ties back to a single
 * attack box through its final string argument, and 特效事件 ignores every effect.
 */
using UnityEngine;

public class 面麻技能特效脚本 : 攻击特效脚本
{
    public bool 一技能是否命中;

    protected override void B动画事件(int 触发帧)
    {
        // Every branch re-reads the first clip on layer 0. Unity returns an empty array when no
        // clip plays there, and indexing [0] would then throw, so events must only arrive while an
        // effect clip is playing.
        if (this.特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能法阵")
        {
            switch (触发帧)
            {
                case 1:
                    // Frame 1 calls 特效单次限位 with 0 before making its first box. The 一技能 clips pass
                    // the same value on frame 0, and the 二技能组合技 clip passes -5.
                    this.特效单次限位(0f);
                    // The box centre sits 1.5 units behind the base. With the base at x 10, 攻击方向 1
                    // puts it at 8.5 and 攻击方向 -1 puts it at 11.5; y always matches the base.
                    this.生成攻击框(new Vector2(this.特效底座.transform.position.x - 1.5f * this.攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(17f, 2f), "二技能", this.绑定角色, this, new float[] { 0f, 5f }, 0.2f, 200, 1, "二技能", "浮空", 2f, "空中受击1", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 1f, 20f, "暂无", 0f, 0.1f, 15f, 0.2f, 0f, "单次", 1, 0, "暂无", 1, "暂无", "暂无");
                    break;
                case 2:
                    this.播放音效(0);
                    this.生成攻击框(new Vector2(this.特效底座.transform.position.x - 1.5f * this.攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(17f, 2f), "二技能", this.绑定角色, this, new float[] { 0f, 8f }, 0.2f, 150, 1, "二技能", "浮空", 2.5f, "空中受击1", "浮空", 2.5f, "空中受击1", "浮空", 2.5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 1f, 20f, "水平吸附", 0f * this.攻击方向, 0.2f, 20f, 0f, 0f, "两次", 1, 0, "暂无", 1, "暂无", "暂无");
                    break;
                case 3:
                    this.播放音效(1);
                    // This grab box uses "不跟随" where the surrounding attack boxes use "跟随底座". A
                    // level 1 screen shake runs right after it is created.
                    this.生成抓取框(new Vector2(this.特效底座.transform.position.x + 0f * this.攻击方向, this.特效底座.transform.position.y), "不跟随", new Vector2(13f, 2f), "二技能抓取", this.绑定角色, this, new float[] { 0f, 10f }, 0.2f, 300, 2, "二技能", true, "面麻抓取", "固定抓取", 2.5f, "抓取受击1", 2f, "面麻抓取", this.攻击方向 * 0f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 3, 0, "暂无", 1, "闪白", "暂无", "暂无");
                    战斗通用事件.Instance.屏幕抖动("", 1);
                    break;
                case 4:
                    // On frame 4 the stronger level 2 shake runs before the box is made, not after
                    // it as on frame 3.
                    战斗通用事件.Instance.屏幕抖动("", 2);
                    // The final argument "死神斩击命中" is the only value 命中回调 responds to. Every other
                    // attack and grab box in this file passes "暂无" there, so only this box can
                    // trigger the colour inversion.
                    this.生成攻击框(new Vector2(this.特效底座.transform.position.x + 0f * this.攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(18f, 2.5f), "二技能", this.绑定角色, this, new float[] { 0f, 8f }, 0.2f, 450, 1, "二技能", "击飞", 13f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1", "面麻抓取", "水平击退", 1, 1, 18f, 5f, "暂无", 0f, 0.2f, 20f, 0.2f, 0f, "定格", 2, 3, "暂无", 1, "闪黑", "死神斩击命中");
                    break;
            }
        }
        else if (this.特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能强化")
        {
            switch (触发帧)
            {
                case 1:
                    this.生成攻击框(new Vector2(this.特效底座.transform.position.x + 1f * this.攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(10f, 2f), "二技能", this.绑定角色, this, new float[] { 0f, 4f }, 0.2f, 100, 1, "二技能", "浮空", 2f, "空中受击1", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "浮空", 2f, "空中受击2", "面麻抓取", "水平击退", 1, 1, 1f, 20f, "暂无", 0f, 0.1f, 15f, 0.2f, 0f, "单次", 1, 0, "暂无", 1, "暂无", "暂无");
                    break;
                case 2:
                    this.生成攻击框(new Vector2(this.特效底座.transform.position.x + 1f * this.攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(10f, 2f), "二技能", this.绑定角色, this, new float[] { 0f, 8f }, 0.2f, 150, 1, "二技能", "浮空", 3f, "空中受击2", "击飞", 10f, "空中受击2", "击飞", 10f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15f, 10f, "暂无", 0f, 0.1f, 15f, 0f, 0f, "单次", 1, 1, "暂无", 1, "暂无", "暂无");
                    break;
                case 3:
                    this.生成攻击框(new Vector2(this.特效底座.transform.position.x + 5f * this.攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(18f, 2f), "二技能", this.绑定角色, this, new float[] { 0f, 8f }, 0.2f, 200, 1, "二技能", "浮空", 2f, "空中受击2", "浮空", 2f, "空中受击2", "浮空", 2f, "空中受击1", "浮空", 2f, "空中受击2", "", "水平击退", 1, 1, 15f, 20f, "水平吸附", 4f * this.攻击方向, 0.2f, 30f, 0.1f, 0f, "两次", 1, 0, "暂无", 1, "暂无", "暂无");
                    break;
                case 4:
                    this.生成攻击框(new Vector2(this.特效底座.transform.position.x + 12f * this.攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(16f, 2f), "二技能", this.绑定角色, this, new float[] { 0f, 8f }, 0.2f, 100, 1, "二技能", "击飞", 8f, "空中受击2", "击飞", 12f, "空中受击2", "击飞", 12f, "空中受击1", "暂无", 3f, "空中受击2", "", "水平击退", 1, 1, 15f, 20f, "水平吸附", -2f * this.攻击方向, 0.2f, 30f, 0.2f, 0f, "两次", 1, 1, "暂无", 1, "暂无", "暂无");
                    break;
                // 41 is a distinct trigger value and not a sub-case of 4; the order of case labels
                // has no effect. It only runs when the animation event passes exactly 41.
                case 41:
                    this.特效单次限位(0f);
                    break;
                case 5:
                    // This final box is the widest of the clip at 22 by 3. Its centre sits 11.5
                    // units ahead, so with the base at x 0 and 攻击方向 -1 it lands at x -11.5.
                    this.生成攻击框(new Vector2(this.特效底座.transform.position.x + 11.5f * this.攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(22f, 3f), "二技能", this.绑定角色, this, new float[] { 0f, 10f }, 0.2f, 500, 1, "二技能", "击飞", 15f, "空中受击1", "击飞", 17f, "空中受击1", "击飞", 17f, "空中受击1", "暂无", 0f, "空中受击1", "", "水平击退", 1, 1, 10f, 15f, "暂无", 0f, 0.2f, 20f, 0.25f, 0f, "暂无", 1, 3, "暂无", 1, "闪白", "暂无");
                    break;
            }
        }
        else if (this.特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能组合技")
        {
            switch (触发帧)
            {
                case 0:
                    // Frames 0 to 3 each place a grab box that does not follow the base. The boxes
                    // step forward from 0 to 4.5 units and widen from 10 to 15. The value scaled
                    // by 攻击方向 is 2 on every frame except frame 2, where it is -2.5, and only frame
                    // 0 passes "面麻一技能抓取" in the slot where the others pass "面麻组合技抓取".
                    this.生成抓取框(new Vector2(this.特效底座.transform.position.x + 0f * this.攻击方向, this.特效底座.transform.position.y), "不跟随", new Vector2(10f, 2f), "二技能抓取", this.绑定角色, this, new float[] { 0f, 7f }, 0.2f, 200, 2, "二技能", true, "面麻组合技抓取", "固定抓取", 2f, "抓取受击1", 2f, "面麻一技能抓取", this.攻击方向 * 2f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 1, 2, "打击", 1, "暂无", "暂无", "暂无");
                    break;
                case 1:
                    this.生成抓取框(new Vector2(this.特效底座.transform.position.x + 2.5f * this.攻击方向, this.特效底座.transform.position.y), "不跟随", new Vector2(11f, 2f), "二技能抓取", this.绑定角色, this, new float[] { 0f, 7f }, 0.2f, 200, 2, "二技能", true, "面麻组合技抓取", "固定抓取", 2f, "抓取受击1", 2f, "面麻组合技抓取", this.攻击方向 * 2f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 2, 0, "打击", 1, "暂无", "暂无", "暂无");
                    break;
                case 2:
                    this.生成抓取框(new Vector2(this.特效底座.transform.position.x + 3f * this.攻击方向, this.特效底座.transform.position.y), "不跟随", new Vector2(12f, 2f), "二技能抓取", this.绑定角色, this, new float[] { 0f, 9f }, 0.2f, 100, 2, "二技能", true, "面麻组合技抓取", "固定抓取", 6f, "空中受击1", 2f, "面麻组合技抓取", this.攻击方向 * -2.5f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "暂无", 1, 0, "打击", 1, "暂无", "暂无", "暂无");
                    break;
                case 3:
                    this.生成抓取框(new Vector2(this.特效底座.transform.position.x + 4.5f * this.攻击方向, this.特效底座.transform.position.y), "不跟随", new Vector2(15f, 2f), "二技能抓取", this.绑定角色, this, new float[] { 0f, 9f }, 0.2f, 300, 2, "二技能", true, "面麻组合技抓取", "固定抓取", 0f, "空中受击1", 2f, "面麻组合技抓取", this.攻击方向 * 2f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "两次", 1, 1, "打击", 1, "闪白", "暂无", "暂无");
                    // Only the last grab frame shakes the screen, and it passes "闪白" where frames
                    // 0 to 2 pass "暂无".
                    战斗通用事件.Instance.屏幕抖动("", 1);
                    break;
                case 4:
                    this.生成攻击框(new Vector2(this.特效底座.transform.position.x + 2.5f * this.攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(11f, 3f), "二技能", this.绑定角色, this, new float[] { 0f, 6f }, 0.2f, 200, 1, "二技能", "浮空", 3.5f, "空中受击2", "击飞", 10f, "空中受击2", "击飞", 10f, "空中受击2", "浮空", 3.5f, "空中受击2", "面麻组合技抓取", "水平击退", 1, 1, 15f, 10f, "水平吸附", 4f * this.攻击方向, 0.1f, 20f, 0f, 0f, "单次", 1, 2, "打击", 5, "暂无", "暂无");
                    break;
                case 41:
                    // This clip calls 特效单次限位 with -5, while every other branch in this file passes
                    // 0.
                    this.特效单次限位(-5f);
                    break;
                case 5:
                    this.生成攻击框(new Vector2(this.特效底座.transform.position.x + 9.5f * this.攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(13f, 3f), "二技能", this.绑定角色, this, new float[] { 0f, 5f }, 0.2f, 300, 1, "二技能", "浮空", 2.5f, "空中受击2", "浮空", 2.5f, "空中受击2", "浮空", 2.5f, "空中受击1", "暂无", 2f, "空中受击2", "", "水平击退", 1, 1, 15f, 20f, "水平吸附", -2f * this.攻击方向, 0.1f, 20f, 0.2f, 0f, "两次", 2, 1, "打击", 5, "暂无", "暂无");
                    break;
                case 6:
                    // The finishing box deals 700, the largest value in this clip. It is followed
                    // by a level 2 shake and a radial blur on the main camera.
                    this.生成攻击框(new Vector2(this.特效底座.transform.position.x + 12f * this.攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(15f, 3.5f), "二技能", this.绑定角色, this, new float[] { 0f, 8f }, 0.2f, 700, 1, "二技能", "击飞", 14f, "空中受击2", "击飞", 16f, "空中受击2", "击飞", 16f, "空中受击1", "暂无", 3f, "空中受击2", "", "水平击退", 1, 1, 15f, 20f, "水平吸附", -3f * this.攻击方向, 0.2f, 30f, 0.35f, 0f, "定格", 1, 3, "打击", 4, "暂无", "暂无");
                    战斗通用事件.Instance.屏幕抖动("", 2);
                    // Camera.main only finds a camera tagged MainCamera, and GetComponent returns
                    // null when no RadialBlur is attached; either case makes this call throw.
                    Camera.main.GetComponent<RadialBlur>().径向模糊(3.5f, 0.5f);
                    break;
            }
        }
        else if (this.特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能普通")
        {
            switch (触发帧)
            {
                case 0:
                    this.特效单次限位(0f);
                    // 是否飞行物 is set on frame 0, so it is already true when the boxes of frames 1
                    // and 2 are created.
                    this.是否飞行物 = true;
                    break;
                case 1:
                    // The 一技能普通 and 一技能强化 branches share one shape. The 强化 version grows the boxes
                    // from 8 by 2 to 10 by 2.5 and from 11 by 3 to 13.5 by 4, and raises the
                    // second-hit shake from level 1 to level 2.
                    this.生成攻击框(new Vector2(this.特效底座.transform.position.x + 0f * this.攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(8f, 2f), "一技能", this.绑定角色, this, new float[] { 0f, 6f }, 0.15f, 40, 1, "一技能", "浮空", 2.5f, "空中受击1", "浮空", 2.5f, "空中受击1", "浮空", 2.5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 1f, 20f, "中心吸附", 0f * this.攻击方向, 0.1f, 20f, 0f, 0f, "单次", 1, 1, "打击", 7, "闪黑", "暂无");
                    break;
                case 2:
                    this.生成攻击框(new Vector2(this.特效底座.transform.position.x + 0f * this.攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(11f, 3f), "一技能", this.绑定角色, this, new float[] { 0f, 8f }, 0.2f, 100, 1, "一技能", "击飞", 13f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1", "暂无", 15f, "空中受击1", "", "水平击退", 1, 1, 18f, 15f, "暂无", 0f, 0.2f, 20f, 0.2f, 0f, "两次", 3, 1, "打击", 7, "闪黑", "暂无");
                    战斗通用事件.Instance.屏幕抖动("", 1);
                    break;
            }
        }
        else if (this.特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能强化")
        {
            switch (触发帧)
            {
                case 0:
                    this.特效单次限位(0f);
                    this.是否飞行物 = true;
                    break;
                case 1:
                    this.生成攻击框(new Vector2(this.特效底座.transform.position.x + 0f * this.攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(10f, 2.5f), "一技能", this.绑定角色, this, new float[] { 0f, 7f }, 0.15f, 40, 1, "一技能", "浮空", 2.8f, "空中受击1", "浮空", 2.8f, "空中受击1", "浮空", 2.8f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 1f, 20f, "中心吸附", 0f * this.攻击方向, 0.1f, 20f, 0f, 0f, "单次", 1, 1, "打击", 7, "闪黑", "暂无");
                    break;
                case 2:
                    this.生成攻击框(new Vector2(this.特效底座.transform.position.x + 0f * this.攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(13.5f, 4f), "一技能", this.绑定角色, this, new float[] { 0f, 9f }, 0.2f, 100, 1, "一技能", "击飞", 14f, "空中受击1", "击飞", 16f, "空中受击1", "击飞", 16f, "空中受击1", "暂无", 15f, "空中受击1", "", "水平击退", 1, 1, 18f, 15f, "暂无", 0f, 0.2f, 20f, 0.2f, 0f, "两次", 3, 1, "打击", 7, "闪黑", "暂无");
                    战斗通用事件.Instance.屏幕抖动("", 2);
                    break;
            }
        }
        else if (this.特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "奥义特写")
        {
            // This clip has no boxes; its only event is frame 1, and any other frame number does
            // nothing.
            if (触发帧 == 1)
            {
                // The bound character's 抓取回调 gets an empty string and two nulls, so it receives no
                // effect or target objects from here.
                this.绑定角色.抓取回调("", null, null);
            }
        }
        else if (this.特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "奥义爆炸")
        {
            switch (触发帧)
            {
                case 1:
                    this.生成攻击框(new Vector2(this.特效底座.transform.position.x + 0f * this.攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(38f, 6.5f), "奥义", this.绑定角色, this, new float[] { 0f, 12f }, 0.15f, 230, 1, "奥义", "浮空", 3f, "空中受击1", "浮空", 3f, "空中受击1", "浮空", 3f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 2f, 15f, "暂无", 0f * this.攻击方向, 0.1f, 20f, 0f, 0f, "单次", 1, 1, "暂无", 1, "暂无", "暂无");
                    break;
                case 2:
                    this.生成攻击框(new Vector2(this.特效底座.transform.position.x + 0f * this.攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(40f, 6.5f), "奥义", this.绑定角色, this, new float[] { 0f, 12f }, 0.15f, 300, 1, "奥义", "击飞", 15f, "空中受击1", "击飞", 18f, "空中受击1", "击飞", 18f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 50f, 6f, "暂无", 0f * this.攻击方向, 0.1f, 20f, 0.1f, 0f, "单次", 2, 1, "暂无", 1, "暂无", "暂无");
                    break;
                case 3:
                    // Frame 3 comes after the two explosion boxes of frames 1 and 2 and calls
                    // 动画停止解除 on the bound character.
                    this.绑定角色.动画停止解除();
                    break;
            }
        }
        else if (this.特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "阴九尾")
        {
            switch (触发帧)
            {
                case 1:
                    // Every 阴九尾 box is raised 1 unit above the base. The first sits 1.5 behind;
                    // the later three sit 18 to 20 ahead, so with the base at x 0 and 攻击方向 -1,
                    // frame 2 centres at x -20.
                    this.生成攻击框(new Vector2(this.特效底座.transform.position.x - 1.5f * this.攻击方向, this.特效底座.transform.position.y + 1f), "跟随底座", new Vector2(20f, 2.5f), "奥义", this.绑定角色, this, new float[] { 0f, 8f }, 0.2f, 50, 1, "奥义", "击飞", 18f, "空中受击2", "击飞", 20f, "空中受击2", "击飞", 20f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 40f, 10f, "暂无", 0f * this.攻击方向, 0.1f, 20f, 0.3f, 0f, "单次", 2, 1, "打击", 5, "暂无", "暂无");
                    break;
                case 2:
                    this.生成攻击框(new Vector2(this.特效底座.transform.position.x + 20f * this.攻击方向, this.特效底座.transform.position.y + 1f), "跟随底座", new Vector2(35f, 2.5f), "奥义", this.绑定角色, this, new float[] { 0f, 9f }, 0.25f, 100, 1, "奥义", "浮空", 4.5f, "空中受击1", "浮空", 5f, "空中受击1", "浮空", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 25f, 15f, "暂无", 0f * this.攻击方向, 0.1f, 20f, 0.2f, 0f, "单次", 1, 1, "打击", 5, "暂无", "暂无");
                    break;
                case 3:
                    this.生成攻击框(new Vector2(this.特效底座.transform.position.x + 18f * this.攻击方向, this.特效底座.transform.position.y + 1f), "跟随底座", new Vector2(35f, 2.5f), "奥义", this.绑定角色, this, new float[] { 0f, 9f }, 0.25f, 100, 1, "奥义", "浮空", 4.5f, "空中受击1", "浮空", 5f, "空中受击1", "浮空", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 25f, 15f, "暂无", 0f * this.攻击方向, 0.1f, 20f, 0.2f, 0f, "单次", 1, 1, "打击", 5, "暂无", "暂无");
                    break;
                case 4:
                    this.生成攻击框(new Vector2(this.特效底座.transform.position.x + 19f * this.攻击方向, this.特效底座.transform.position.y + 1f), "跟随底座", new Vector2(43f, 3f), "奥义", this.绑定角色, this, new float[] { 0f, 10f }, 0.15f, 150, 1, "奥义", "击飞", 13f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 25f, 15f, "暂无", 0f * this.攻击方向, 0.1f, 20f, 0.2f, 0f, "两次", 2, 1, "暂无", 1, "暂无", "暂无");
                    break;
            }
        }
    }

    /// <summary>
    /// Any callback string other than "死神斩击命中" is ignored, whichever characters are passed.
    /// </summary>
    public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        if (回调效果 == "死神斩击命中")
        {
            // Calls 反色 with 0.2 on the RadialBlur of the main camera. It has the same dependency
            // on a tagged main camera as the blur in 二技能组合技.
            Camera.main.GetComponent<RadialBlur>().反色(0.2f);
        }
    }

    /// <summary>
    /// Accepts any effect string and does nothing, so no named effect event changes this script.
    /// </summary>
    public override void 特效事件(string 效果)
    {
    }
}
