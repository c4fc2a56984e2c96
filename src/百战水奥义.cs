/*
 * Drives the ultimate's timeline, where animation events pass a frame index and each index runs
 * one step. The steps are two camera-following filter effects, a sound, a series of hit and grab
 * boxes centred on the effect base, a time stop, and a closing hit that restores the camera. Every
 * box reads 特效底座's position at the moment its event fires. The final branch has to run for 镜头恢复 to
 * be called.
 */
using UnityEngine;
public class 百战水奥义 : 攻击特效脚本
{

    /// <summary>
    /// Indices outside 0 to 9 match no branch and do nothing.
    /// </summary>
    protected override void B动画事件(int 触发帧)
    {

        if (触发帧 == 0)
        {
            // Frames 0 and 1 spawn the same prefab at the main camera's position with "跟随相机" and
            // differ only in the filter name passed.
            绑定角色.生成纯特效(通用特效预制体[0], Camera.main.transform.position, 特效底座.transform.localScale, 1, "百战水奥义滤镜", "跟随相机", 绑定角色);
        }
        else if (触发帧 == 1)
        {
            绑定角色.生成纯特效(通用特效预制体[0], Camera.main.transform.position, 特效底座.transform.localScale, 1, "百战水奥义滤镜2", "跟随相机", 绑定角色);
        }
        else if (触发帧 == 2)
        {




        }
        else if (触发帧 == 3)
        {
            播放音效(0);
            float tx = 特效底座.transform.position.x;
            if (攻击方向 > 0)
            {
                tx = tx + 0f * 0;
            }
            else
            {
                tx = tx + 0f * 0;
            }
            // The opening hit uses "击飞" for all three reaction slots and passes "上下", unlike the
            // later hits, which pass "单次".
            生成攻击框(new Vector2(tx, 特效底座.transform.position.y), "跟随底座", new Vector2(26f, 5.5f), "一技能", 绑定角色, this, new float[] { 0f, 12f }, 0.3f, 350, 1, "奥义", "击飞", 6f, "空中受击1", "击飞", 6f, "空中受击1", "击飞", 6f, "空中受击1", "", 0f, "空中受击1", "", "水平击退", 0, 0, 0f, 0f, "暂无", 0f, 0f, 0f, 2f, 0f, "上下", 3, 0, "打击", 4, "暂无", "无");

        }
        else if (触发帧 == 4)
        {
            // The grab box named "奥义抓取" passes "百战水奥义抓取" and "固定抓取", and fires between the opening
            // hit and the follow-up hits.
            生成抓取框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(26f, 5.5f), "奥义抓取", 绑定角色, this, new float[] { 0f, 12f }, 0.2f, 100, 2, "奥义", true, "百战水奥义抓取", "固定抓取", 0.8f, "空中受击1", 5f, "百战水奥义抓取", 攻击方向 * 0f, "暂无", 0, 0, 0, 0f, 0f, 0f, "单次", 2, 3, "暂无", 1, "闪白", "暂无", "暂无");

        }
        else if (触发帧 == 5)
        {
            float tx = 特效底座.transform.position.x;
            if (攻击方向 > 0)
            {
                tx = tx + 0f * 0;
            }
            else
            {
                tx = tx + 0f * 0;
            }
            // The follow-up hits on frames 5 and 8 use "浮空" reactions. Frame 6 uses "击飞" and
            // passes "百战水奥义抓取" where the other hits pass an empty string.
            生成攻击框(new Vector2(tx, 特效底座.transform.position.y), "跟随底座", new Vector2(20f, 5.5f), "一技能", 绑定角色, this, new float[] { 0f, 12f }, 0.3f, 150, 1, "奥义", "浮空", 7f, "空中受击2", "浮空", 7f, "空中受击2", "浮空", 7f, "空中受击2", "", 0f, "空中受击1", "", "水平击退", 1, 1, 0f, 0f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 2, 1, "打击", 1, "暂无", "无");

        }
        else if (触发帧 == 6)
        {
            float tx = 特效底座.transform.position.x;
            if (攻击方向 > 0)
            {
                tx = tx + 0f * 0;
            }
            else
            {
                tx = tx + 0f * 0;
            }
            生成攻击框(new Vector2(tx, 特效底座.transform.position.y), "跟随底座", new Vector2(26f, 5.5f), "一技能", 绑定角色, this, new float[] { 0f, 12f }, 0.3f, 150, 1, "奥义", "击飞", 15f, "空中受击2", "击飞", 15f, "空中受击2", "击飞", 15f, "空中受击2", "击飞", 15f, "空中受击2", "百战水奥义抓取", "水平击退", 1, 1, 0f, 0f, "暂无", 0f, 0f, 0f, 0.2f, 0f, "单次", 2, 4, "打击", 1, "暂无", "无");
        }
        else if (触发帧 == 7)
        {
            // Frame 7 only calls 时停 for 0.55 seconds, between the frame 6 and frame 8 hits.
            绑定角色.时停(0.55f);
        }
        else if (触发帧 == 8)
        {
            float tx = 特效底座.transform.position.x;
            if (攻击方向 > 0)
            {
                tx = tx + 0f * 0;
            }
            else
            {
                tx = tx + 0f * 0;
            }
            生成攻击框(new Vector2(tx, 特效底座.transform.position.y), "跟随底座", new Vector2(25f, 5.5f), "一技能", 绑定角色, this, new float[] { 0f, 12f }, 0.3f, 80, 1, "奥义", "浮空", 4f, "空中受击2", "浮空", 4f, "空中受击2", "浮空", 4f, "空中受击2", "", 0f, "空中受击1", "", "水平击退", 1, 1, 0f, 0f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 1, 4, "打击", 1, "暂无", "无");
        }
        else if (触发帧 == 9)
        {
            float tx = 特效底座.transform.position.x;
            if (攻击方向 > 0)
            {
                tx = tx + 0f * 0;
            }
            else
            {
                tx = tx + 0f * 0;
            }
            // The finishing hit passes "定格" where the others pass "上下" or "单次".
            生成攻击框(new Vector2(tx, 特效底座.transform.position.y), "跟随底座", new Vector2(30f, 6f), "一技能", 绑定角色, this, new float[] { 0f, 12f }, 0.3f, 200, 1, "奥义", "击飞", 16f, "空中受击2", "击飞", 18f, "空中受击2", "击飞", 18f, "空中受击2", "暂无", 20f, "空中受击2", "", "水平击退", 1, 1, 25f, 10f, "暂无", 0f, 0f, 0f, 0.2f, 0f, "定格", 2, 5, "打击", 1, "暂无", "无");
            // The camera is restored only here, so an animation that stops before frame 9 never
            // calls 镜头恢复.
            战斗通用事件.Instance.镜头恢复();
        }
    }


}
