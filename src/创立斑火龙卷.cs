/*
 * A tornado attack effect with two animation variants. On frames 1, 2 and 30 of the current clip,
 * animation events spawn attack boxes, and frame 1 also opens a one-second window held in 火遁可强化计时.
 * Update counts that window down by frame time. While the window is open, OnTriggerEnter2D looks
 * for an attack box from the same character whose bound effect has 特殊功能 "创立斑火". On the first such
 * hit it closes the window, spawns a flash, a fire-wind and an extra attack box, then calls 对象池销毁.
 */
using UnityEngine;

public class 创立斑火龙卷 : 攻击特效脚本
{
    /// <summary>
    /// Seconds left in which a matching fire hit can upgrade this tornado. It is set to 1 on frame
    /// 1 of either clip and zeroed when the upgrade fires.
    /// </summary>
    private float 火遁可强化计时;
    protected override void Update()
    {
        // The base update runs first, then the window shrinks by frame time. At 60 fps that is
        // about 0.0167 per frame, so it closes after roughly 60 frames. It can end slightly below
        // zero, which the > 0 checks treat as closed.
        base.Update();
        if(火遁可强化计时 > 0)
        {
            火遁可强化计时 = 火遁可强化计时 - Time.deltaTime;
        }
    }
    protected override void B动画事件(int 触发帧)
    {
        // Only the first clip on layer 0 is read, so events are matched to whichever clip is
        // playing. Clip names other than "风" and "火" spawn nothing.
        string a = 特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name;


        if (a == "风")
        {
            // Frame 1 starts the move and the upgrade window, frame 2 repeats the same hit, and
            // frame 30 spawns a final hit using 击飞 instead of 浮空.
            if (触发帧 == 1)
            {
                水平移动(16, 48);
                火遁可强化计时 = 1;
                特效限位 = true;
                是否飞行物 = true;
                生成攻击框(new Vector2(特效底座.transform.position.x - 1 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8, 2), "二技能", 绑定角色, this, new float[] { 0, 10 }, 0.1f, 20, 1, "二技能",
                "浮空", 4f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1",
                "暂无", 0, "受击动作", "", "水平击退", 1, 1, 10f, 10f, "中心吸附", 2.5f * 攻击方向, 0.1f, 90, 0, 0, "单次", 1, 0, "打击", 3, "暂无", "暂无");
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x - 1 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8, 2), "二技能", 绑定角色, this, new float[] { 0, 10 }, 0.1f, 20, 1, "二技能",
                "浮空", 4f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1",
                "暂无", 0, "受击动作", "", "水平击退", 1, 1, 10f, 10f, "中心吸附", 2.5f * 攻击方向, 0.1f, 90, 0, 0, "单次", 1, 0, "打击", 3, "暂无", "暂无");
            }
            else if (触发帧 == 30)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x - 1 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8, 2), "二技能", 绑定角色, this, new float[] { 0, 9 }, 0.1f, 80, 1, "二技能",
                "击飞", 13, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1",
                "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5, 10, "中心吸附", 2.5f * 攻击方向, 0.1f, 90, 0, 0, "单次", 2, 0, "打击", 3, "暂无", "暂无");
            }
        }

        if (a == "火")
        {
            if (触发帧 == 1)
            {
                // The 火 variant passes larger arguments to 水平移动 than 风 does, and it also calls
                // 特效单次限位(0).
                水平移动(20, 80);
                火遁可强化计时 = 1;
                特效限位 = true;
                特效单次限位(0);
                是否飞行物 = true;
                生成攻击框(new Vector2(特效底座.transform.position.x - 1 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8, 2), "二技能2", 绑定角色, this, new float[] { 0, 12 }, 0.1f, 80, 1, "二技能",
                "浮空", 4, "空中受击1", "击飞", 5, "空中受击1", "击飞", 5, "空中受击1",
                "暂无", 0, "受击动作", "", "水平击退", 1, 1, 40, 10, "水平吸附", 2 * 攻击方向, 0.1f, 90, 0, 0, "单次", 1, 0, "打击", 5, "暂无", "暂无");
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x - 1 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8, 2), "二技能2", 绑定角色, this, new float[] { 0, 12 }, 0.1f, 40, 1, "二技能",
                "浮空", 4, "空中受击1", "击飞", 5, "空中受击1", "击飞", 5, "空中受击1",
                "暂无", 0, "受击动作", "", "水平击退", 1, 1, 40, 10, "水平吸附", 2 * 攻击方向, 0.1f, 90, 0, 0, "单次", 1, 0, "打击", 5, "暂无", "暂无");
            }
            else if (触发帧 == 30)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x - 1 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8, 2), "二技能2", 绑定角色, this, new float[] { 0, 12 }, 0.1f, 120, 1, "二技能",
                "击飞", 13, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1",
                "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5, 10, "中心吸附", 2.5f * 攻击方向, 0.1f, 90, 0, 0, "单次", 2, 0, "打击", 5, "暂无", "暂无");
            }
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        // Every nested condition must hold. A hit from another character, or from an effect whose
        // 特殊功能 is not "创立斑火", is ignored.
        if (火遁可强化计时 > 0)
        {
            if (other.GetComponentInChildren<攻击框>() != null)
            {
                if (other.GetComponentInChildren<攻击框>().绑定特效 != null)
                {
                    if (other.GetComponentInChildren<创立斑特效脚本>() != null)
                    {
                        if (绑定角色 == other.GetComponentInChildren<攻击框>().绑定角色)
                        {
                            if (other.GetComponentInChildren<攻击框>().绑定特效.特殊功能 == "创立斑火")
                            {
                                绑定角色.GetComponent<创立斑>().播放音效(35, 36);
                                // Zeroing the timer here means a second overlapping fire hit in
                                // the same window cannot trigger the upgrade again.
                                火遁可强化计时 = 0;
                                生成纯特效(通用特效预制体[1], new Vector2(特效底座.transform.position.x + 攻击方向 * 0, 特效底座.transform.position.y), new Vector2(1, 1), 攻击方向, "金色滤镜", "不跟随", this);
                                if (绑定角色.GetComponent<创立斑>())
                                {
                                    绑定角色.GetComponent<创立斑>().生成火风(new Vector3(this.transform.position.x + 攻击方向 * 0, this.transform.position.y - 0, 0));
                                }
                                生成攻击框(new Vector2(特效底座.transform.position.x - 1 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8, 2), "二技能", 绑定角色, this, new float[] { 0, 12 }, 0.1f, 30, 1, "二技能",
                                "浮空", 4, "空中受击1", "击飞", 5, "空中受击1", "击飞", 5, "空中受击1",
                                "暂无", 0, "受击动作", "", "水平击退", 1, 1, 60, 10, "暂无", 2 * 攻击方向, 0.1f, 60, 0, 0, "单次", 1, 0, "打击", 5, "暂无", "暂无");
                                // This is called last, after the spawns that read 特效底座 and this
                                // transform's position.
                                对象池销毁();
                            }
                        }
                    }
                }
            }
        }
    }
}
