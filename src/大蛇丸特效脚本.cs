/*
 * Handles animation events for one character's attack effects: it reads the name of the clip
 * playing on layer 0 of 特效动画, then acts on the event's trigger frame number. Each clip has its own
 * fixed script of actions, such as spawning attack boxes, grab boxes or a wall, shaking the
 * screen, and driving camera close-ups. Every spawn position is taken from 特效底座's current
 * position, with the horizontal offset multiplied by 攻击方向 so the layout mirrors with facing. The
 * trigger numbers must match the integers sent by the clips' animation events.
 */
using System.IO.Compression;
using UnityEngine;
public class 大蛇丸特效脚本 : 攻击特效脚本
{
    /// <summary>
    /// Assumes layer 0 has at least one clip playing, because each branch indexes element 0 of
    /// GetCurrentAnimatorClipInfo(0) with no length check. A clip name that matches no branch, or a
    /// trigger frame with no matching case, does nothing.
    /// </summary>
    protected override void B动画事件(int 触发帧)
    {

        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "普攻蛇")
        {
            if (触发帧 == 1)
            {
                // Frame 1 of this clip only limits the effect's position and shakes the screen,
                // and the hits come on frames 2 and 3. For example, with the base at x = 10 and
                // 攻击方向 = -1, the frame 2 box is centred at x = 3 and is 23 units wide.
                特效单次限位(5);
                战斗通用事件.Instance.屏幕抖动("");
            }
            if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 7 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(23, 2), "一技能",绑定角色,this, new float[] { 0f, 6f }, 0.15f, 80, 0, "普攻", "浮空", 2, "空中受击2", "击飞", 6, "空中受击2", "击飞", 6, "空中受击2", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 8, 10, "水平吸附", 4 * 攻击方向, 0.1f, 30, 0, 0, "单次", 1, 0, "打击", 2, "暂无", "暂无");
            }
            if (触发帧 == 3)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 7 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(23, 2), "一技能", 绑定角色, this, new float[] { 0f, 6f }, 0.15f, 160, 0, "普攻", "击飞", 12, "空中受击1", "击飞", 14, "空中受击1", "击飞", 14, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 10, 10, "暂无", 2 * 攻击方向, 0.1f, 20, 0.15f, 0, "单次", 2, 0, "打击", 2, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能门1" || 特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能门2" || 特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能门3")
        {
            // The three gate clips share one script, so the same hit and wall come from whichever
            // of them is playing.
            if (触发帧 == 1)
            {
                特效单次限位(0);
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(8, 2), "一技能", 绑定角色, this, new float[] { 0f, 8.5f }, 0.2f, 800, 1, "一技能", "击飞", 13, "空中受击1", "击飞", 15, "空中受击1", "击飞", 15, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 20, 10, "暂无", 1.5f * 攻击方向, 0.1f, 15, 0.15f, 0, "单次", 2, 0, "打击", 4, "暂无", "暂无");
            }
            if (触发帧 == 2)
            {
                // The wall is spawned through 绑定角色 rather than through this effect. It sits 1 unit
                // behind the base, on the side opposite the attack direction.
                绑定角色.生成墙体框(new Vector2(特效底座.transform.position.x - 1 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(4, 3), "罗生门", 绑定角色, "阻挡", 归属, new float[] { 0f, 8 }, 2.8f);
            }

        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能蛇分身")
        {
            if (触发帧 == 1)
            {
                // The frame 1 grab box and the frame 2 attack box both use "跟随底座", and both are
                // about 18 wide, so the follow-up covers the same span as the grab.
                生成抓取框(new Vector2(特效底座.transform.position.x + 7.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(18, 2), "二技能", 绑定角色, this, new float[] { 0f, 7f }, 0.15f, 300, 2, "二技能", true, "大蛇丸蛇手抓取", "固定抓取", 0.5f, "抓取受击2", 2, "大蛇丸蛇手抓取", 攻击方向 * 5, "暂无", 2, 1, 10, 20, 0, 0, "单次", 2, 2, "打击", 4, "闪黑", "暂无", "二技能抓取检测");
            }
            if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 8 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(18, 2), "二技能", 绑定角色, this, new float[] { 0f, 8f }, 0.2f, 150, 1, "二技能", "击飞", 10, "空中受击2", "击飞", 12, "空中受击2", "击飞", 12, "空中受击2", "击飞", 15, "空中受击1", "大蛇丸蛇手抓取", "水平击退", 1, 1, 15, 10, "暂无", 3 * 攻击方向, 0.1f, 30, 0.2f, 0, "两次", 2, 2, "打击", 7, "暂无", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "子技能剑")
        {
            if (触发帧 == 1)
            {
                // Both flags are set before the horizontal move and the first hit on the same
                // frame, so they are already in place when the moving box is created.
                是否飞行物 = true;
                特效限位 = true;
                水平移动(13, 60);
                生成攻击框(new Vector2(特效底座.transform.position.x - 2 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8, 2), "普攻", 绑定角色, this, new float[] { 0f, 7f }, 0.15f, 150, 2, "普攻", "浮空", 1.5f, "空中受击2", "击飞", 5, "空中受击2", "击飞", 5, "空中受击2", "暂无", 0, "受击动作", "", "水平击退", 2, 1, 20, 10, "水平吸附", 7 * 攻击方向, 0.15f, 60, 0.05f, 0, "单次", 1, 0, "自定义", 0, "暂无", "暂无");
            }
            if (触发帧 == 2)
            {
                // Both boxes in this clip are centred 2 units behind the base.
                战斗通用事件.Instance.屏幕抖动("");
                生成攻击框(new Vector2(特效底座.transform.position.x - 2 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10, 2), "普攻", 绑定角色, this, new float[] { 0f, 8.5f }, 0.2f, 150, 2, "普攻", "击飞", 13, "空中受击1", "击飞", 15, "空中受击1", "击飞", 15, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 2, 1, 15, 10, "暂无", 1.5f * 攻击方向, 0.1f, 15, 0.15f, 0, "单次", 2, 0, "自定义", 0, "暂无", "暂无");
            }
        }

        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "奥义特效")
        {
            if (触发帧 == 1)
            {
                // This clip calls 镜头特写不限位 on frames 1, 2 and 4, and frame 6 restores the camera.
                特效单次限位(-8);
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x + 4 * 攻击方向, 特效底座.transform.position.y + 3.5f), 30, 4, 1, 20);
            }
            if (触发帧 == 2)
            {
                战斗通用事件.Instance.屏幕抖动("");
                生成攻击框(new Vector2(特效底座.transform.position.x + 8 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(35, 6), "奥义", 绑定角色, this, new float[] { 0f, 8f }, 0.15f, 150, 2, "奥义", "击飞", 10, "空中受击1", "击飞", 12, "空中受击1", "击飞", 12, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 2, 1, 20, 5, "水平吸附", 10 * 攻击方向, 0.2f, 35, 0, 0, "单次", 1, 2, "暂无", 4, "暂无", "暂无");
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x + 14 * 攻击方向, 特效底座.transform.position.y + 5), 20, 5, 1.25f, 20);
            }
            if (触发帧 == 3)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 10 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(43, 6), "奥义", 绑定角色, this, new float[] { 0f, 10f }, 0.15f, 150, 2, "奥义", "浮空", 3, "空中受击1", "击飞", 12, "空中受击1", "击飞", 12, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 2, 1, 20, 5, "中心吸附", 8 * 攻击方向, 0.2f, 20, 0, 0, "单次", 1, 2, "暂无", 4, "暂无", "暂无");
            }
            // Frame numbers such as 31, 41 and 42 are separate event values and not sub-steps of 3
            // or 4. Each if compares exact equality, so one event value runs only its own block.
            if (触发帧 == 31)
            {
                生成抓取框(new Vector2(特效底座.transform.position.x + 18 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(24, 6), "普攻抓取", 绑定角色, this, new float[] { 0f, 10f }, 0.2f, 180, 2, "普攻", true, "大蛇丸奥义抓取", "固定抓取", 3, "抓取受击1", 4, "大蛇丸奥义抓取", 攻击方向 * 0, "停止", 2, 1, 5, 10, 0, 0, "暂无", 1, 0, "打击", 1, "暂无", "暂无", "暂无");
            }
            if (触发帧 == 4)
            {
                // Focuses 7 units above the base at the same 18-unit offset used by the frame 31,
                // 41 and 5 boxes.
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x + 18 * 攻击方向, 特效底座.transform.position.y + 7), 50, 5, 1, 50);
            }
            if (触发帧 == 41)
            {
                战斗通用事件.Instance.屏幕抖动("", 1);
                生成攻击框(new Vector2(特效底座.transform.position.x + 18 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(26, 6), "奥义", 绑定角色, this, new float[] { 0f, 10f }, 0.15f, 400, 2, "奥义", "击飞", 13, "空中受击2", "击飞", 15, "空中受击2", "击飞", 15, "空中受击2", "暂无", 0, "受击动作", "", "水平击退", 2, 1, 20, 5, "暂无", 8 * 攻击方向, 0.2f, 20, 0, 0, "定格", 1, 2, "属性", 3, "闪白", "暂无");
            }
            if (触发帧 == 42)
            {
                // Needs Camera.main to exist and to carry a RadialBlur component, because the
                // GetComponent result is used without a null check.
                Camera.main.GetComponent<RadialBlur>().径向模糊(4.5f, 1);
            }
            if (触发帧 == 5)
            {
                战斗通用事件.Instance.屏幕抖动("");
                // The hit from this last box uses the largest second value, 15, of all the { 0f, …
                // } arrays in this clip.
                生成攻击框(new Vector2(特效底座.transform.position.x + 18 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(28, 6), "奥义", 绑定角色, this, new float[] { 0f, 15f }, 0.2f, 600, 1, "奥义", "击飞", 13, "空中受击1", "击飞", 15, "空中受击1", "击飞", 15, "空中受击1", "击飞", 15, "空中受击1", "大蛇丸奥义抓取", "水平击退", 1, 1, 3, 15, "暂无", 2 * 攻击方向, 0.1f, 20, 0.3f, 0, "定格", 1, 0, "打击", 4, "闪白", "暂无");
            }
            if (触发帧 == 6)
            {
                // Frame 6 ends the ultimate by restoring the camera that the earlier close-ups
                // moved.
                战斗通用事件.Instance.镜头恢复();
            }

        }
    }
}
