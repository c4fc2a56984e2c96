/*
 * Runs the skill effects of the 骨架佐 character. After the base per-frame update, a positive 雷球追踪计时
 * pulls the effect toward a point the character holds. B动画事件 receives 触发帧, reads the name of the
 * clip playing on layer 0 of 特效动画, and for each known clip and frame spawns hit boxes, a grab box,
 * child effects, screen shakes or camera close-ups, or changes phase. 命中回调 handles the hit tags
 * "雷球检测" and "黑炎追踪检测" that some of those boxes carry, flipping one-shot flags. 临时绑定角色 is filled
 * only at certain frames, so frames that read it rely on an earlier frame of the same clip having
 * run.
 */
using UnityEngine;

public class 骨架佐特效脚本 : 攻击特效脚本
{
    /// <summary>
    /// Read only at frame 0 of "二技能2段爆炸", where it decides whether the tracking detection box is
    /// spawned; nothing in this class assigns it.
    /// </summary>
    public bool 是否可以追踪;
    /// <summary>
    /// Cleared at frame 1 of "普攻雷球" and set either when the orb arrives at frame 3 or by the "雷球检测"
    /// callback; once set, neither path switches to phase 8 again.
    /// </summary>
    bool 雷球爆炸;
    /// <summary>
    /// Cleared just before the "黑炎追踪检测" box spawns, so only the first hit from that box moves the
    /// effect onto a target.
    /// </summary>
    bool 黑炎追踪;
    /// <summary>
    /// While this is positive, Update keeps pulling the orb toward 临时绑定角色.雷球追踪位置; frame 2 sets it
    /// to 0.7 and each explosion path resets it to 0.
    /// </summary>
    float 雷球追踪计时;
    骨架佐 临时绑定角色;
    protected override void Update()
    {
        // The base update runs first, then the homing step, so the homing movement comes after
        // whatever the base does this frame.
        base.Update();
        if (雷球追踪计时>0)
        {
            // MoveTowards never overshoots: at 40 units per second and 60 frames per second the
            // orb moves at most about 0.67 units per frame, then stops on the target. 临时绑定角色 is
            // cached at frame 1 of "普攻雷球", before frame 2 starts the timer.
            特效底座.transform.position = Vector3.MoveTowards(特效底座.transform.position, 临时绑定角色.雷球追踪位置, 40 * Time.deltaTime);
        }
    }
    protected override void B动画事件(int 触发帧)
    {
        // Every branch queries clip info again and reads index 0, so layer 0 must have at least
        // one clip whenever an event fires.
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能生成")
        {
            if (触发帧 == 0)
            {
                是否飞行物 = true;
                // Frames 0 to 2 push the box further ahead and make it wider each time: offsets
                // 1.2, 2 and 3.2 times 攻击方向, with widths 6, 8 and 9.
                生成攻击框(new Vector2(特效底座.transform.position.x + 1.2f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(6, 2), "二技能", 绑定角色, this, new float[] { 0, 4f }, 0.1f, 80, 1, "二技能", "浮空", 1.5f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 30f, 5f, "暂无", 2f * 攻击方向, 0.1f, 20f, 0f, 0f, "单次", 1, 1, "自定义", 0, "闪黑", "暂无");
            }
            else if (触发帧 == 1)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 2f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8, 2), "二技能", 绑定角色, this, new float[] { 0, 4f }, 0.1f, 80, 1, "二技能", "浮空", 1.5f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 30f, 5f, "暂无", 2f * 攻击方向, 0.1f, 20f, 0f, 0f, "单次", 1, 1, "自定义", 0, "闪黑", "暂无");
            }
            else if (触发帧==2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 3.2f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(9, 2), "二技能", 绑定角色, this, new float[] { 0, 5f }, 0.1f, 100, 1, "二技能", "浮空", 2f, "空中受击1", "击飞", 6f, "空中受击1", "击飞", 6f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 30f, 5f, "暂无", 2f * 攻击方向, 0.1f, 20f, 0f, 0f, "单次", 1, 1, "自定义", 0, "闪黑", "暂无");
            }
            else if (触发帧 == 3)
            {
                // From frame 3 on, the box centre is clamped to the map edges. For example, with
                // the base at x = 5 and 攻击方向 = 1, the target x is 15, and it is cut back to
                // 地图x轴边缘[1] if that edge is smaller.
                生成攻击框(new Vector2(Mathf.Clamp(特效底座.transform.position.x + 10f * 攻击方向, 战斗通用事件.Instance.地图x轴边缘[0], 战斗通用事件.Instance.地图x轴边缘[1]), 特效底座.transform.position.y), "跟随底座", new Vector2(10, 2), "二技能", 绑定角色, this, new float[] { 0, 7f }, 0.1f, 150, 1, "二技能", "浮空", 2f, "空中受击1", "击飞", 6f, "空中受击1", "击飞", 6f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 30f, 5f,"水平吸附",5f*攻击方向,0.12f,30,0.1f, 0f, "单次", 1, 1, "自定义", 0, "闪黑", "暂无");　
            }
            else if (触发帧 == 4)
            {
                生成攻击框(new Vector2(Mathf.Clamp(特效底座.transform.position.x + 14f * 攻击方向, 战斗通用事件.Instance.地图x轴边缘[0], 战斗通用事件.Instance.地图x轴边缘[1]), 特效底座.transform.position.y), "跟随底座", new Vector2(11, 2.5f), "二技能", 绑定角色, this, new float[] { 0, 7.5f }, 0.1f, 150, 1, "二技能", "浮空", 2f, "空中受击1", "击飞", 6f, "空中受击1", "击飞", 6f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 10f, 15, "水平吸附", 1f * 攻击方向, 0.12f, 230f, 0.15f, 0f, "单次", 1, 1, "自定义", 0, "闪黑", "暂无");　
            }
            else if (触发帧 == 5)
            {
                生成攻击框(new Vector2(Mathf.Clamp(特效底座.transform.position.x + 15.5f * 攻击方向, 战斗通用事件.Instance.地图x轴边缘[0], 战斗通用事件.Instance.地图x轴边缘[1]), 特效底座.transform.position.y), "跟随底座", new Vector2(15, 2), "二技能", 绑定角色, this, new float[] { 0, 8.5f }, 0.2f, 200, 1, "二技能", "击飞",15f, "空中受击1", "击飞", 17f, "空中受击1", "击飞", 17f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 10, "暂无", 1.5f * 攻击方向, 0.1f, 15, 0.25f, 0f, "两次", 2, 1, "自定义", 0, "暂无", "暂无");
                // The screen shakes only on this final, widest hit of the clip.
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
            else if (触发帧 == 6)
            {
                // This is an explicit cast, so it throws InvalidCastException if 绑定角色 is not a
                // 骨架佐.
                临时绑定角色 = (骨架佐) 绑定角色;
                // Spawns the "二技能持续" effect 15 units ahead and stores the returned object on the
                // character's 二技能黑炎 field.
                临时绑定角色.二技能黑炎 = 绑定角色.生成攻击特效(绑定角色.技能预制体[0], new Vector2(特效底座.transform.position.x + 15 * 攻击方向, 特效底座.transform.position.y), new Vector2(1, 1), 攻击方向, "二技能持续", 绑定角色, 归属, "暂无", 0);
            }
        }　
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能2段爆炸")
        {
            if (触发帧 == 0)
            {
                特效单次限位(0);
                是否飞行物 = true;
                // A "检测" box that does not follow the base, 19 by 4.5 around it. Its hit tag sends
                // the first target it touches to 命中回调, which moves this effect onto that target.
                if (是否可以追踪)
                {
                    黑炎追踪 = false;
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随底座", new Vector2(19, 4.5f), "二技能", 绑定角色, this, new float[] { 0, 7.5f }, 0.2f, 50, 2, "二技能", "检测", 3.5f, "空中受击1", "检测", 6f, "空中受击1", "检测", 6f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 2, 1, 2, 15, "暂无", 0f * 攻击方向, 0.1f, 20f, 0f, 0, "打击", 1, 0, "暂无", 1, "闪黑", "黑炎追踪检测");
                    
                }
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
            else if (触发帧 == 1)
            {
                // Frames 1 and 2 use the current base position, so they land wherever the tracking
                // hit moved the effect.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(14, 3), "二技能", 绑定角色, this, new float[] { 0, 7.5f }, 0.15f, 100, 2, "二技能", "浮空", 2.5f, "空中受击1", "击飞", 6f, "空中受击1", "击飞", 6f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 2, 1, 2, 15, "暂无", 0f * 攻击方向, 0.1f, 20f, 0.1f, 0, "打击", 1, 0, "暂无", 1, "闪黑", "暂无");
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(15, 3.5f), "二技能", 绑定角色, this, new float[] { 0, 8.5f }, 0.2f, 300, 2, "二技能", "击飞", 18f, "空中受击1", "击飞", 20f, "空中受击1", "击飞", 20f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 2, 1, 5f, 10, "暂无", 1.5f * 攻击方向, 0.1f, 15, 0.3f, 0, "暂无", 2, 1, "自定义", 0, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
            }


            else if (触发帧==3)
            {
                // This is the same "黑炎" box as in "二技能持续", but 10 wide instead of 8.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(10, 2), "黑炎", 绑定角色, this, new float[] { 0, 4f }, 0.2f, 50, 1, "二技能", "纯伤害", 9f, "空中受击1", "纯伤害", 10f, "空中受击1", "纯伤害", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "暂无", 1, 1, 15, 10, "暂无", 0f, 0f, 0f, 0, 0f, "暂无", 1, 3, "暂无", 1, "闪黑", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能持续")
        {
            if (触发帧 == 0)
            {
                特效单次限位(0);
                // Writes 3 into the character's 二技能2段可接计时 each time this clip reaches frame 0.
                绑定角色.二技能2段可接计时 = 3f;
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(8, 2), "黑炎", 绑定角色, this, new float[] { 0, 4f }, 0.2f, 50, 1, "二技能", "纯伤害", 9f, "空中受击1", "纯伤害", 10f, "空中受击1", "纯伤害", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "暂无", 1, 1, 15, 10, "暂无", 0f, 0f, 0f, 0, 0f, "暂无", 1, 3, "暂无", 1, "闪黑", "暂无");
            }
            else if (触发帧==1)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(8, 2), "黑炎", 绑定角色, this, new float[] { 0, 4f }, 0.2f, 50, 1, "二技能", "纯伤害", 9f, "空中受击1", "纯伤害", 10f, "空中受击1", "纯伤害", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "暂无", 1, 1, 15, 10, "暂无", 0f, 0f, 0f, 0, 0f, "暂无", 1, 3, "暂无", 1, "闪黑", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能刀光")
        {
            if (触发帧 == 1)
            {
                特效单次限位(0);
                // These are two hits at offsets 1 and 1.5 times 攻击方向; the second box is wider (18
                // against 17) and uses 400 instead of 250 for the integer after 0.2f.
                生成攻击框(new Vector2(特效底座.transform.position.x + 1 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(17, 2), "一技能", 绑定角色, this, new float[] { 0, 4.5f }, 0.2f, 250, 1, "一技能", "浮空", 2f, "空中受击1", "击飞", 6f, "空中受击1", "击飞", 6f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 25, 6, "水平吸附", 6f * 攻击方向, 0.15f, 55f, 0.25f, 0, "单次", 1,0,"自定义",2, "暂无", "暂无");
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 1.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(18, 2), "一技能", 绑定角色, this, new float[] { 0, 5f }, 0.2f, 400, 1, "一技能", "击飞", 14f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 20f, 10, "暂无", 1.5f * 攻击方向, 0.1f, 15, 0.35f, 0, "单次", 1,2,"自定义",2, "暂无", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能黑炎刀光")
        {
            if (触发帧 == 1)
            {
                特效单次限位(0);
                // This variant repeats the "一技能刀光" offsets with boxes 2.5 high instead of 2, and
                // uses 400 and 550 in the integer slot instead of 250 and 400.
                生成攻击框(new Vector2(特效底座.transform.position.x + 1 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(17, 2.5f), "一技能", 绑定角色, this, new float[] { 0, 4.5f }, 0.2f, 400, 1, "一技能", "浮空", 2f, "空中受击1", "击飞", 6f, "空中受击1", "击飞", 6f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 35f, 6, "水平吸附", 6f * 攻击方向, 0.15f, 55f, 0.25f, 0f, "单次", 1, 0, "自定义", 0, "暂无", "暂无");
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 1.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(18, 2.5f), "一技能", 绑定角色, this, new float[] { 0, 5f }, 0.2f, 550, 1, "一技能", "击飞", 14.5f, "空中受击1", "击飞", 15.5f, "空中受击1", "击飞", 15.5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 20f, 10, "暂无", 1.5f * 攻击方向, 0.1f, 15, 0.4f, 0f, "单次", 1, 2, "自定义", 0, "闪黑", "暂无");
            }
        }

        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "黑炎附着")
        {
            if (触发帧 == 0)
            {
                // Parenting to the character makes the effect move with it. The cast below is kept
                // for the timer checks at frames 1 and 2.
                gameObject.transform.SetParent(绑定角色.transform);
                临时绑定角色 = (骨架佐) 绑定角色;

            }
            else if (触发帧==1)
            {
                // Positioned from the character's 底座位置 rather than 特效底座, so each tick lands on the
                // character.
                生成攻击框(new Vector2(绑定角色.底座位置.position.x + 0f * 攻击方向, 绑定角色.底座位置.position.y), "不跟随", new Vector2(5, 2), "黑炎", 绑定角色, this, new float[] { 0, 6f }, 0.2f, 50, 0, "普攻", "纯伤害", 9f, "空中受击1", "纯伤害", 10f, "空中受击1", "纯伤害", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "暂无", 1, 1, 15, 10, "暂无", 0f, 0f, 0f, 0, 0f, "暂无", 1, 0, "暂无", 1, "闪黑", "暂无");
                // Once 黑炎强化计时 is zero or below, the effect returns to the pool right after this
                // tick.
                if (临时绑定角色.黑炎强化计时<=0)
                {
                    对象池销毁();
                }
            }
            else if (触发帧==2)
            {
                if (临时绑定角色.黑炎强化计时 <= 0)
                {
                    对象池销毁();
                }
                else
                {
                    // While the timer is still positive, the effect calls 特效转阶段 with 2 instead of
                    // ending.
                    特效转阶段("", 2);
                }

            }

        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "奥义特效")
        {
            if (触发帧==1)
            {
                // Starts a camera close-up at a point 9.5 units above the effect's base.
                战斗通用事件.Instance.镜头特写不限位((Vector3)new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y+9.5f), 16, 2, 1.1f, 15);
            }
            else if (触发帧==2)
            {
                战斗通用事件.Instance.屏幕抖动("", 1);
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(32, 6), "奥义", 绑定角色, this, new float[] { 0, 13f }, 0.2f, 500, 1, "奥义", "击飞", 11f, "空中受击1", "击飞", 13f, "空中受击1", "击飞", 13f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5, 10, "暂无", 0f, 0.1f, 15, 0.1f, 0, "暂无",2,0,"打击",4, "闪白", "暂无");
                // Spawns a flash effect at the camera's x and y, set to follow the camera.
                生成纯特效(通用特效预制体[1], new Vector2(Camera.main.transform.position.x, Camera.main.transform.position.y), new Vector2(1, 1), 攻击方向, "奥义闪白", "跟随相机", this);
            }
            else if (触发帧==3)
            {
                // A grab box 25 by 5 around the base, the only grab box in this class.
                生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(25, 5), "奥义抓取", 绑定角色, this, new float[] { 0, 10f }, 0.2f, 150, 2, "奥义", true, "骨架佐奥义抓取", "固定抓取", 3f, "空中受击1", 1f, "骨架佐奥义抓取", 攻击方向 * 0f, "暂无", 2, 1, 10, 20, 0f, 0f, "单次", 1, 0,"暂无",2, "暂无", "暂无", "暂无");
                战斗通用事件.Instance.镜头特写不限位((Vector3)new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y + 6), 60, 3, 1.2f, 60);
            }
            else if (触发帧==41)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(35, 7), "奥义", 绑定角色, this, new float[] { 0, 10f }, 0.1f, 100, 1, "奥义", "击飞", 3, "空中受击1", "击飞", 8, "空中受击1", "击飞", 8, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 6, 10, "暂无", 0f, 0.1f, 15, 0, 0, "单次", 1, 1, "自定义", 0, "闪黑", "暂无");
            }
            else if (触发帧==42)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(38, 8), "奥义", 绑定角色, this, new float[] { 0, 12f }, 0.2f, 200, 1, "奥义", "击飞", 11f, "空中受击1", "击飞", 13f, "空中受击1", "击飞", 13f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1,45,10, "暂无", 0f, 0.1f, 15, 0.2f,0,"暂无",2,1, "自定义", 0, "闪黑", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
                生成纯特效(通用特效预制体[1], new Vector2(Camera.main.transform.position.x, Camera.main.transform.position.y), new Vector2(1, 1), 攻击方向, "奥义闪白", "跟随相机", this);
                
            }
            else if (触发帧 == 5)
            {
                // At frame 5 the effect calls 动画停止解除 on the character.
                绑定角色.动画停止解除();
                
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "普攻雷球")
        {
            if (触发帧 == 1)
            {
                临时绑定角色 = (骨架佐)绑定角色;
                // Clearing the flag for each new orb lets both the arrival check and the callback
                // trigger one explosion again.
                雷球爆炸 = false;
                

            }
            else if (触发帧==2)
            {
                // This box follows the base as it homes, and its "雷球检测" tag makes any hit set off
                // the explosion through 命中回调.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(5.5f, 2), "普攻", 绑定角色, this, new float[] { 0f, 9f }, 0.7f, 20, 0, "普攻", "击飞", 1, "空中受击1", "僵直", 0.5f, "地面受击1","触地",0.5f,"地面受击2",  "暂无", 0f, "受击动作", "", "急停", 0, 1, 10, 10, "暂无", 0f * 攻击方向, 0.1f, 20, 0.15f,0,"暂无",1,0,"暂无",1,"暂无","雷球检测");
                雷球追踪计时 = 0.7f;
            }
            else if (触发帧==3)
            {
                // At frame 3, if the orb is still more than 0.2 units from the point and has not
                // exploded, it goes to phase 4. Otherwise, for example at 0.15 units, it explodes
                // through phase 8.
                if (Vector3.Distance(特效底座.transform.position, 临时绑定角色.雷球追踪位置)>0.2f&&雷球爆炸==false)
                {
               
                    特效转阶段("", 4);
                }
                else
                {
                    雷球爆炸 = true;
                    特效底座.transform.position = Vector3.MoveTowards(特效底座.transform.position, 特效底座.transform.position, 30 * Time.deltaTime);
                    特效转阶段("", 8);
                    雷球追踪计时 = 0;
                }
            }
            else if (触发帧==4)
            {
                // The explosion hit also plays sound 0 and shakes the screen.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(9f, 3.5f), "普攻", 绑定角色, this, new float[] { 0f, 10f }, 0.2f, 180, 0, "普攻", "击飞", 13, "空中受击1", "击飞", 15.5f, "空中受击1", "击飞", 15.5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 5, 10, "暂无", 1.5f * 攻击方向, 0.1f, 15, 0.2f, 0, "暂无",2,1,"属性",2,"闪蓝", "暂无");
                播放音效(0);
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
        }
    }
    /// <summary>
    /// Called with the tag carried by the box that hit; tags other than the two below are ignored.
    /// </summary>
    public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        if (回调效果 == "雷球检测")
        {
            // The flag makes sure many hits in a row switch to phase 8 only once, the same state
            // change as the arrival branch at frame 3.
            if (雷球爆炸 == false)
            {
                雷球爆炸 = true;
                雷球追踪计时 = 0;
                特效转阶段("", 8);
            }
        }
        else if (回调效果 == "黑炎追踪检测")
        {
            if (黑炎追踪 == false)
            {
                黑炎追踪 = true;
                // Snaps the effect's base to the target's 底座位置 with z forced to 0; because of the
                // flag, later hits from the same box leave it in place.
                特效底座.transform.position = new Vector3(命中目标.底座位置.position.x, 命中目标.底座位置.position.y, 0);
            }
        }

    }
}
