/*
 * Drives the effect objects spawned for the 鬼鲛 character. Each animation event is routed by the
 * name of the clip playing on layer 0 of 特效动画, and the 触发帧 value picks which attack boxes, sounds,
 * screen shakes and follow-up shark effects to spawn. Shark effects lay a detection box; when it
 * hits, or when the 强者 clip has looped enough times, they switch stage and leave a pool. That pool
 * is written into the owner's 一技能水潭 slot, and pools clear their own slot again on frame 0. State
 * shared across effects lives on the bound character's 鬼鲛 component.
 */
using UnityEngine;

public class 鬼鲛特效脚本 : 攻击特效脚本
{
    public bool 一技能是否命中;
    /// <summary>
    /// Counts frame-2 events of the 强者 shark clip. From 0, the events at counts 0 through 3 each
    /// add one, and the fifth event (count 4) resets it to 0, switches stage and drops a pool. A
    /// hit callback also resets it.
    /// </summary>
    public int 强者一技能计数;
    protected override void Update()
    {
        // The base update runs first, so the chase below moves the effect after the shared effect
        // logic has run this frame.
        base.Update();


        //鲨鱼特效
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "鬼鲛强者一技能鲨鱼特效")
        {
            强者鲨鱼追踪();
        }

    }
    /// <summary>
    /// 触发帧 values are compared per clip, so the same number means a different step in each clip.
    /// Only the branch whose clip name matches runs.
    /// </summary>
    protected override void B动画事件(int 触发帧)
    {
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "鬼鲛1技能水潭")
        {
            if (触发帧 == 0)
            {

                // The slot is cleared only while it still points at this pool, so a newer pool
                // that has already replaced it is left in place.
                if (绑定角色.GetComponent<鬼鲛>().一技能水潭 == this.gameObject)
                {
                    绑定角色.GetComponent<鬼鲛>().一技能水潭 = null;

                }
            }

        }

        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "鬼鲛2技能水潭")
        {
            if (触发帧 == 0)
            {
                // Same self-clear rule as the first pool, applied to the 二技能水潭 slot.
                if (绑定角色.GetComponent<鬼鲛>().二技能水潭 == this.gameObject)
                {
                    绑定角色.GetComponent<鬼鲛>().二技能水潭 = null;

                }
            }


        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "鬼鲛一技能水集中")
        {
            if (触发帧 == 1)
            {
                // Frame 1 creates the pool and one shark at offset (1, 1), then shakes the screen
                // and lays a 14 by 2.5 box that follows the base. The x offset 0 * 攻击方向 keeps the
                // box centred on the base whichever way the effect faces.
                绑定角色.GetComponent<鬼鲛>().生成一技能水潭();
                绑定角色.GetComponent<鬼鲛>().生成一技能鲨鱼(1f, 1f);

                战斗通用事件.Instance.屏幕抖动("", 3);

                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(14f, 2.5f), "一技能", 绑定角色, this, new float[] { 0f, 12f }, 0.2f, 300, 2, "一技能", "击飞", 7f, "空中受击1", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "暂无", 2, 1, 5f, 10f, "中心吸附", 0f, 0.5f, 25f, 0.2f, 0f, "暂无", 2, 0, "打击", 1, "暂无", "暂无");


            }
            // The frame tests are separate ifs, but each event carries one value, so at most one
            // block runs and their order does not matter.
            if (触发帧 == 6)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(18f, 3f), "一技能", 绑定角色, this, new float[] { 0f, 12f }, 0.2f, 200, 2, "一技能", "击飞", 10f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "暂无", 2, 1, 5f, 10f, "中心吸附", 0f, 0.2f, 25f, 0.1f, 0f, "暂无", 2, 0, "打击", 1, "暂无", "暂无");

            }

            if (触发帧 == 61)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(17f, 3f), "一技能", 绑定角色, this, new float[] { 0f, 12f }, 0.2f, 300, 2, "一技能", "浮空", 6.5f, "空中受击1", "击飞", 13f, "空中受击1", "击飞", 13f, "空中受击1", "暂无", 0f, "受击动作", "", "暂无", 2, 1, 5f, 10f, "中心吸附", 0f, 0.2f, 25f, 0.2f, 0f, "暂无", 2, 0, "打击", 1, "暂无", "暂无");

            }
            // Frames 2 to 5 scatter sharks around the base. Extra rising sharks are added only
            // when the owner currently has a 二技能水潭.
            if (触发帧 == 2)
            {
                if (绑定角色.GetComponent<鬼鲛>().二技能水潭 != null)
                {
                    生成二技能鲨鱼升起(4f, -2f);
                }
                绑定角色.GetComponent<鬼鲛>().生成一技能鲨鱼(4f, -1f);
                绑定角色.GetComponent<鬼鲛>().生成一技能鲨鱼(2f, 1f);
            }
            if (触发帧 == 3)
            {
                播放音效(0);

                if (绑定角色.GetComponent<鬼鲛>().二技能水潭 != null)
                {
                    生成二技能鲨鱼升起(1f, 0f);
                    生成二技能鲨鱼升起(-3f, -1f);
                }

                绑定角色.GetComponent<鬼鲛>().生成一技能鲨鱼(-3f, -1f);
                绑定角色.GetComponent<鬼鲛>().生成一技能鲨鱼(2f, 0f);
            }
            if (触发帧 == 4)
            {
                if (绑定角色.GetComponent<鬼鲛>().二技能水潭 != null)
                {
                    生成二技能鲨鱼升起(4f, 1f);
                    生成二技能鲨鱼升起(-1f, -2f);
                }
                绑定角色.GetComponent<鬼鲛>().生成一技能鲨鱼(-5f, -2f);

                绑定角色.GetComponent<鬼鲛>().生成一技能鲨鱼(4f, +2f);
            }
            if (触发帧 == 5)
            {
                if (绑定角色.GetComponent<鬼鲛>().二技能水潭 != null)
                {
                    生成二技能鲨鱼升起(-5f, -1f);
                }
                绑定角色.GetComponent<鬼鲛>().生成一技能鲨鱼(3f, -1f);
                绑定角色.GetComponent<鬼鲛>().生成一技能鲨鱼(-4f, 1f);
            }

        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "鬼鲛一技能鲨鱼落下")
        {
            if (触发帧 == 1)
            {
                播放音效(0);
                战斗通用事件.Instance.屏幕抖动("", 1);
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(7f, 2f), "一技能", 绑定角色, this, new float[] { 0f, 12f }, 0.2f, 100, 1, "一技能", "击飞", 4f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "暂无", 1, 1, 5f, 10f, "暂无", 0f, 0.5f, 25f, 0.1f, 0f, "暂无", 2, 0, "打击", 1, "暂无", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "鬼鲛一技能鲨鱼出水")
        {
            if (触发帧 == 1)
            {
                播放音效(1);
                战斗通用事件.Instance.屏幕抖动("", 1);
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(9f, 2f), "一技能", 绑定角色, this, new float[] { 0f, 12f }, 0.2f, 150, 1, "一技能", "击飞", 8f, "空中受击1", "击飞", 9f, "空中受击1", "击飞", 9f, "空中受击1", "暂无", 0f, "受击动作", "", "暂无", 1, 1, 5f, 10f, "暂无", 0f, 0.5f, 25f, 0.1f, 0f, "暂无", 1, 0, "打击", 1, "暂无", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "鬼鲛强者一技能鲨鱼特效")
        {

            if (触发帧 == 1)
            {
                // Frame 1 marks the effect as bounded and as a projectile, then lays a
                // detection-only box. Its callback tag is the one 命中回调 matches to end the chase.
                特效限位 = true;
                是否飞行物 = true;
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(4f, 1.2f), "一技能", 绑定角色, this, new float[] { 0f, 5f }, 0.2f, 0, 1, "一技能", "检测", 8f, "空中受击1", "检测", 9f, "空中受击1", "检测", 9f, "空中受击1", "暂无", 0f, "受击动作", "", "暂无", 1, 1, 5f, 10f, "暂无", 0f, 0.5f, 25f, 0f, 0f, "暂无", 2, 0, "打击", 1, "暂无", "鬼鲛强者是否碰到对方检测");
            }

            // Trace: counts 0, 1, 2, 3 each step up to the next value. On the event that finds 4,
            // the counter resets, the stage changes and a pool is dropped.
            if (触发帧 == 2)
            {
                if (强者一技能计数 <= 3)
                {
                    强者一技能计数++;
                }

                else
                {
                    强者一技能计数 = 0;
                    特效转阶段("", 0);
                    鲨鱼生成一技能水潭();
                }

            }

            // Frame 3 switches stage without dropping a pool; only frame 2 and a hit do that.
            if (触发帧 == 3)
            {
                特效转阶段("", 0);
            }


        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "鬼鲛一技能鲨鱼特效")
        {
            // The plain shark uses a larger 6 by 1.5 detection box and a different callback tag.
            // It switches stage at frame 2 with no loop counting.
            if (触发帧 == 1)
            {
                特效限位 = true;
                是否飞行物 = true;
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(6f, 1.5f), "一技能", 绑定角色, this, new float[] { 0f, 5f }, 0.2f, 0, 1, "一技能", "检测", 8f, "空中受击1", "检测", 9f, "空中受击1", "检测", 9f, "空中受击1", "暂无", 0f, "受击动作", "", "暂无", 1, 1, 5f, 10f, "暂无", 0f, 0.5f, 25f, 0f, 0f, "暂无", 2, 0, "打击", 1, "暂无", "鬼鲛是否碰到对方检测");
            }

            if (触发帧 == 2)
            {
                特效转阶段("", 0);
            }

        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "鬼鲛鲨鱼潭出水")
        {

            // Frames 1 to 6 each raise one shark at a fixed offset, with x mirrored by 攻击方向. A
            // second rising shark is added at the same offset while the owner has a 二技能水潭.
            if (触发帧 == 1)
            {
                if (绑定角色.GetComponent<鬼鲛>().二技能水潭 != null)
                {
                    生成二技能鲨鱼升起(4f, -2f);
                }

                生成一技能鲨鱼升起(4f, -2f);

            }
            if (触发帧 == 2)
            {
                if (绑定角色.GetComponent<鬼鲛>().二技能水潭 != null)
                {
                    生成二技能鲨鱼升起(1f, 0f);
                }

                生成一技能鲨鱼升起(1f, 0f);

            }
            if (触发帧 == 3)
            {
                播放音效(1);
                if (绑定角色.GetComponent<鬼鲛>().二技能水潭 != null)
                {
                    生成二技能鲨鱼升起(-3f, -1f);
                }

                生成一技能鲨鱼升起(-3f, -1f);

            }
            if (触发帧 == 4)
            {
                if (绑定角色.GetComponent<鬼鲛>().二技能水潭 != null)
                {
                    生成二技能鲨鱼升起(4f, 1f);
                }

                生成一技能鲨鱼升起(4f, 1f);

            }
            if (触发帧 == 5)
            {
                if (绑定角色.GetComponent<鬼鲛>().二技能水潭 != null)
                {
                    生成二技能鲨鱼升起(-1f, -2f);
                }

                生成一技能鲨鱼升起(-1f, -2f);

            }
            if (触发帧 == 6)
            {
                if (绑定角色.GetComponent<鬼鲛>().二技能水潭 != null)
                {
                    生成二技能鲨鱼升起(-5f, -1f);
                }

                生成一技能鲨鱼升起(-5f, -1f);

            }
            if (触发帧 == 7)
            {
                // Frame 7 clears the projectile flag before laying the final 13 by 2.5 box with
                // screen shake 2.
                是否飞行物 = false;
                播放音效(0);
                战斗通用事件.Instance.屏幕抖动("", 2);
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(13f, 2.5f), "一技能", 绑定角色, this, new float[] { 0f, 12f }, 0.2f, 700, 1, "一技能", "击飞", 15f, "空中受击1", "击飞", 16f, "空中受击1", "击飞", 16f, "空中受击1", "暂无", 0f, "受击动作", "", "暂无", 1, 1, 5f, 10f, "暂无", 0f, 0.5f, 25f, 0.15f, 0f, "暂无", 2, 0, "打击", 1, "暂无", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "鬼鲛强者鲨鱼潭出水")
        {
            // Same frame pattern as 鬼鲛鲨鱼潭出水. The final box differs only in the integer passed
            // after the 0.2 argument: 250 here instead of 700.
            if (触发帧 == 1)
            {
                if (绑定角色.GetComponent<鬼鲛>().二技能水潭 != null)
                {
                    生成二技能鲨鱼升起(4f, -2f);
                }

                生成一技能鲨鱼升起(4f, -2f);

            }
            if (触发帧 == 2)
            {
                if (绑定角色.GetComponent<鬼鲛>().二技能水潭 != null)
                {
                    生成二技能鲨鱼升起(1f, 0f);
                }

                生成一技能鲨鱼升起(1f, 0f);

            }
            if (触发帧 == 3)
            {
                播放音效(1);
                if (绑定角色.GetComponent<鬼鲛>().二技能水潭 != null)
                {
                    生成二技能鲨鱼升起(-3f, -1f);
                }

                生成一技能鲨鱼升起(-3f, -1f);

            }
            if (触发帧 == 4)
            {
                if (绑定角色.GetComponent<鬼鲛>().二技能水潭 != null)
                {
                    生成二技能鲨鱼升起(4f, 1f);
                }

                生成一技能鲨鱼升起(4f, 1f);

            }
            if (触发帧 == 5)
            {
                if (绑定角色.GetComponent<鬼鲛>().二技能水潭 != null)
                {
                    生成二技能鲨鱼升起(-1f, -2f);
                }

                生成一技能鲨鱼升起(-1f, -2f);

            }
            if (触发帧 == 6)
            {
                if (绑定角色.GetComponent<鬼鲛>().二技能水潭 != null)
                {
                    生成二技能鲨鱼升起(-5f, -1f);
                }

                生成一技能鲨鱼升起(-5f, -1f);

            }
            if (触发帧 == 7)
            {
                是否飞行物 = false;
                播放音效(0);
                战斗通用事件.Instance.屏幕抖动("", 2);
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(13f, 2.5f), "一技能", 绑定角色, this, new float[] { 0f, 12f }, 0.2f, 250, 1, "一技能", "击飞", 15f, "空中受击1", "击飞", 16f, "空中受击1", "击飞", 16f, "空中受击1", "暂无", 0f, "受击动作", "", "暂无", 1, 1, 5f, 10f, "暂无", 0f, 0.5f, 25f, 0.15f, 0f, "暂无", 2, 0, "打击", 1, "暂无", "暂无");
            }
        }
    }
    public void 强者鲨鱼追踪()
    {

        // Compares the nearest enemy's base position with this effect's base and moves one unit of
        // direction on each axis. For example, an enemy to the left and below gives (-1, -1). An
        // equal x takes the right-hand branch, and an equal y takes the upward branch.
        Character 对方 = 绑定角色.追踪最近敌方();
        if (对方.底座位置.position.x < 特效底座.transform.position.x)
        {

            if (对方.底座位置.position.y < 特效底座.transform.position.y)
            {
                强者鲨鱼移动(-1f, -1f);
            }
            else
            {
                强者鲨鱼移动(-1f, 1f);
            }

        }
        else
        {
            if (对方.底座位置.position.y < 特效底座.transform.position.y)
            {
                强者鲨鱼移动(1f, -1f);
            }
            else
            {
                强者鲨鱼移动(1f, 1f);
            }
        }

    }
    public void 水潭重置(int 水潭技能计数)
    {
        // Both branches pass 30, so the count argument does not change the result.
        if (水潭技能计数 == 0)
        {
            特效转阶段("", 30);
        }
        else
        {
            特效转阶段("", 30);
        }

    }
    public void 水潭销毁(int 水潭技能计数)
    {
        // Both branches pass 510, so the count argument does not change the result.
        if (水潭技能计数 == 0)
        {
            特效转阶段("", 510);
        }
        else
        {
            特效转阶段("", 510);
        }

    }
    public void 鲨鱼移动(float 运动方向, float y)
    {
        // Only a direction of exactly 1 keeps the identity rotation; any other value takes the
        // flipped rotation.
        if (运动方向 == 1)
        {
            特效底座.transform.rotation = Quaternion.identity;
        }
        else
        {
            特效底座.transform.rotation = new Quaternion(0f, 180f, 0f, 0f);
        }

        // x accumulates on 特效底座 at 12 units per second times the direction. y is rebuilt each call
        // from this component's own transform plus y * 4.8 * deltaTime. At deltaTime 0.02 with
        // direction 1 and y 1, x gains 0.24, and the base sits 0.096 above this object's y.
        特效底座.transform.position = new Vector2(特效底座.transform.position.x + 运动方向 * 12f * Time.deltaTime, base.transform.position.y + y * 0.4f * 12f * Time.deltaTime);

    }
    public void 强者鲨鱼移动(float 运动方向, float y)
    {
        if (运动方向 == 1)
        {
            特效底座.transform.rotation = Quaternion.identity;
        }
        else
        {
            特效底座.transform.rotation = new Quaternion(0f, 180f, 0f, 0f);
        }

        // Same motion as 鲨鱼移动 at speed 10. The y factor becomes 0.4 * 10 = 4 per second relative
        // to this component's y.
        特效底座.transform.position = new Vector2(特效底座.transform.position.x + 运动方向 * 10f * Time.deltaTime, base.transform.position.y + y * 0.4f * 10f * Time.deltaTime);

    }
    public void 鲨鱼起飞()
    {

        特效转阶段("", 0);


    }
    public  void 生成一技能鲨鱼升起( float x,float y)
   {
        // Spawns prefab index 3 playing the 鬼鲛一技能鲨鱼出水 clip. The x offset is mirrored, so x = 4
        // with 攻击方向 = -1 lands 4 units to the left of the base.
        绑定角色.生成攻击特效(绑定角色.技能预制体[3], new Vector2(特效底座.transform.position.x + x * 攻击方向, 特效底座.transform.position.y + y), new Vector2(1f, 1f), 攻击方向, "鬼鲛一技能鲨鱼出水", 绑定角色, 归属, "暂无", 0);
        
    }
    public void 生成二技能鲨鱼升起(float x, float y)
    {
        // Uses the same prefab, clip and offset rule as 生成一技能鲨鱼升起; callers choose between them
        // only by the 二技能水潭 check.
        绑定角色.生成攻击特效(绑定角色.技能预制体[3], new Vector2(特效底座.transform.position.x + x * 攻击方向, 特效底座.transform.position.y + y), new Vector2(1f, 1f), 攻击方向, "鬼鲛一技能鲨鱼出水", 绑定角色, 归属, "暂无", 0);

    }
    public void 鲨鱼生成一技能水潭()
    {
        // The new pool is placed at the shark's base and stored as the owner's 一技能水潭. Its own
        // frame-0 event later clears this slot if it still holds it.
        绑定角色.GetComponent<鬼鲛>().一技能水潭  = 绑定角色.生成攻击特效(绑定角色.技能预制体[2], new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), new Vector2(1f, 1f), 攻击方向, "鬼鲛1技能水潭", 绑定角色, 归属, "暂无", 0);
        // The owner's 一技能鲨鱼 slot is cleared once the shark has turned into a pool.
        绑定角色.GetComponent<鬼鲛>().一技能鲨鱼 = null;
    }
    public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        // Both detection tags end the shark the same way: reset the loop count, switch to stage 0
        // and drop a pool.
        if (回调效果 == "鬼鲛是否碰到对方检测")
        {
            强者一技能计数 = 0;
            特效转阶段("", 0);
            鲨鱼生成一技能水潭();
        }

        if (回调效果 == "鬼鲛强者是否碰到对方检测")
        {
            强者一技能计数 = 0;
            特效转阶段("", 0);
            鲨鱼生成一技能水潭();
        }
    }
}
