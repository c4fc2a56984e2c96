/*
 * Runs one attack effect object. Update moves the object each frame: fork drift, snapping to the
 * bound character, vertical tracking of 追随目标, and moving one chosen child (上升子物体) up or down.
 * B动画事件 handles animation frame numbers for the clip playing on layer 0. For each clip and frame
 * it spawns attack or grab boxes, plays sounds, shakes the screen and sets the movement state
 * through 子物体竖直位移 and 子物体追踪. The spawned boxes report back through 命中回调 and 抓取回调 using the string
 * given as their last argument, and those callbacks switch or jump the animator. The flag and
 * speed fields are the shared state: events and callbacks write them, and Update reads them.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Extends 攻击特效脚本 and overrides Update, B动画事件, 抓取回调 and 命中回调. 特效动画, 特效底座, 绑定角色, 攻击方向, 生成攻击框, 生成抓取框,
/// 水平移动 and 停止移动 are used from that base.
/// </summary>
public class 活迪特效:攻击特效脚本
{
        //此脚本用于控制动画
        //此脚本中可以使用特效方法
        public GameObject[] 子物体;//需要处理的子物体
        /// <summary>
        /// When true, Update places this object on 绑定角色.底座位置 every frame. This runs after the fork
        /// drift, so any fork offset from that frame is overwritten.
        /// </summary>
        public bool 是否跟随角色;//是否跟随角色
        /// <summary>
        /// Update checks this flag together with 上升子物体. 子物体竖直位移 sets it true. Frame 1 of "迪达拉击飞小龙"
        /// and the clay grab callback set it false, which leaves the child where it is.
        /// </summary>
        public bool 是否上升;//是否上升
        public GameObject 上升子物体;//上升物体
        /// <summary>
        /// Units per second along y. A negative value moves the child down, and most callers pass
        /// negative values.
        /// </summary>
        public float 上升速度;//上升速度
        /// <summary>
        /// Only has an effect together with 界限. 子物体竖直位移 writes both fields and sets 界限 to 0 when
        /// this flag is false.
        /// </summary>
        public bool 是否设置界限;
        /// <summary>
        /// When 是否设置界限 is true, the child moves only while it is more than this far above this
        /// object's y.
        /// </summary>
        public float 界限;
        /// <summary>
        /// Only its y is read: tracking changes this object's y and leaves x alone. It may stay
        /// null, and then tracking does nothing.
        /// </summary>
        public Character 追随目标;
        public float 追随速度;
        /// <summary>
        /// Only 子物体追踪 sets this true. Most clips clear it on their first event, so tracking left
        /// over from an earlier use does not carry into them.
        /// </summary>
        public bool 是否追随;
        //普攻的分叉路线
        public bool 普攻是否上分叉;
        public bool 普攻是否下分叉;
        /// <summary>
        /// Units per second. At 60 fps Time.deltaTime is about 0.0167, so 上分叉速度 = 3 moves the
        /// object about 0.05 up each frame.
        /// </summary>
        public float 上分叉速度;
        public float 下分叉速度;

        /// <summary>
        /// base.Update runs first. The steps then run in a fixed order: fork drift, snap to the
        /// character, vertical tracking, then the child move. Each later step reads the position
        /// the earlier steps wrote.
        /// </summary>
        protected override void Update()
        {
            base.Update();
            if (普攻是否上分叉)
            {
                // A Vector3 built from two values has z = 0, so each of these writes also sets the
                // object's z to 0.
                this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y + Time.deltaTime * 上分叉速度);
            }
            if (普攻是否下分叉)
            {
                this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y - Time.deltaTime * 下分叉速度);
            }
            if (是否跟随角色)
            {
                // 绑定角色 is used without a null check, so a bound character is required while 是否跟随角色
                // is true.
                this.transform.position = new Vector3(绑定角色.底座位置.transform.position.x, 绑定角色.底座位置.transform.position.y);
            }
            //追踪
            if (是否追随)
            {
                // UnityEngine.Object converts to false when it is null or destroyed. If the target
                // is destroyed while the effect is flying, tracking stops without throwing.
                if (追随目标)
                {
                    if (追随目标.transform.position.y > transform.position.y)
                    {
                        if (追随目标.transform.position.y < transform.position.y)
                        {
                            是否追随 = false;
                        }
                        // Steps y toward the target by 追随速度 * Time.deltaTime. With 追随速度 = 2 and
                        // deltaTime 0.02 that is 0.04 per frame. An equal y leads to no move.
                        transform.position = new Vector3(transform.position.x, transform.position.y + Time.deltaTime * 追随速度);
                    }
                    if (追随目标.transform.position.y < transform.position.y)
                    {
                        if (追随目标.transform.position.y > transform.position.y)
                        {
                            是否追随 = false;
                        }
                        transform.position = new Vector3(transform.position.x, transform.position.y - Time.deltaTime * 追随速度);
                    }
                }
                
            }
            // The child moves only while it is above this object's y and 是否上升 is true. Once it is
            // level with or below this object, it stays put until it is above again.
            if (上升子物体 != null)
            {
                if(上升子物体.transform.position.y > this.transform.position.y&&是否上升)
                {
                    if (是否设置界限)
                    {
                        
                        // Example from "迪达拉c3": speed -50 with limit 8 lowers the child at 50 per
                        // second while it is more than 8 above this object. Frame 1 then switches
                        // to speed -8 with limit 5, so the child creeps down until it is 5 above.
                        if (上升子物体.transform.position.y > this.transform.position.y + 界限)
                        {
                            // Each step also sets the child's x to this object's x. Converting the
                            // Vector2 to a Vector3 sets its z to 0.
                            上升子物体.transform.position = new Vector2(this.transform.position.x, 上升子物体.transform.position.y + Time.deltaTime * 上升速度);
                        }
                    }
                    else
                    {
                        上升子物体.transform.position = new Vector2(this.transform.position.x, 上升子物体.transform.position.y + Time.deltaTime * 上升速度);
                    }
                    if (上升子物体 == 子物体[6])
                    {
                        if (上升子物体.transform.position.y < this.transform.position.y)
                        {
                            停止移动();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Sets up the child move for Update: raises 是否上升 and stores the child, the speed and the
        /// limit. A second call replaces the previous child, so only one child moves at a time.
        /// When 是否设置界限 is false the 界限 argument is dropped. For example, the "迪达拉蜘蛛" frame 1 call
        /// passes the child's y and still ends with 界限 = 0.
        /// </summary>
        void 子物体竖直位移(GameObject 子物体,float 速度,bool 是否设置界限,float 界限)
        {
            是否上升 = true;
            上升子物体 = 子物体;
            上升速度 = 速度;
            this.是否设置界限 = 是否设置界限;
            if (是否设置界限)
            {
                this.界限 = 界限;
            }
            else
            {
                this.界限 = 0;
            }
         
        }
        /// <summary>
        /// Every caller passes 追随目标 itself. In practice the call sets the speed and turns following
        /// back on for whatever target is already assigned.
        /// </summary>
        void 子物体追踪(Character 子物体,float 速度)
        {
            追随目标 = 子物体;
            追随速度 = 速度;
            是否追随 = true;
            
        }
        /// <summary>
        /// Handles an animation event by checking the layer-0 clip name and 触发帧. Every clip check
        /// indexes GetCurrentAnimatorClipInfo(0)[0], which throws if no clip is playing on layer 0.
        /// The checks are not chained with else, but no branch here calls Play, so at most one clip
        /// block runs per call. A 触发帧 with no matching branch does nothing.
        /// </summary>
        protected override void B动画事件(int 触发帧)
        {
        //触发帧为114514时直接销毁对象
        if (触发帧 == 114514)
        {
            // The sentinel branch returns before any clip lookup, so it works even when no clip
            // info exists. It removes the attack-box children first and then calls 对象池销毁.
            消除攻击框();
            对象池销毁();
            return;
        }
        //小鸟系列
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "迪达拉摇杆向上小鸟")
            {
                if (触发帧 == 0)
                {
                    // Clearing tracking on frame 0 stops a target left from an earlier use from
                    // pulling this effect up or down.
                    是否追随 = false;
                特效限位 = true;
                特效限位裕度 = 2;
                水平移动(13f,14);
                战斗通用事件.Instance.屏幕抖动("", 1);
                // The box centre is at x - 2 * 攻击方向. With 攻击方向 = 1 and 特效底座 at x = 5, the centre
                // is at x = 3. Box positions come from 特效底座 at the moment the event fires.
                生成攻击框(new Vector2(this.特效底座.transform.position.x - 2* 攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(10,2), "普攻", 绑定角色, this, new float[] { 0f, 15f}, 0.4f, 60, 0, "普攻", "浮空", 4, "空中受击1", "浮空", 4, "空中受击1", "浮空", 4, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 20f, 10f, "暂无", 0f, 0f, 0f, 0f, 0f, "暂无", 3, 0, "打击", 3, "暂无", "暂无");
                }
                // Frames 1 to 3 each spawn another box on the same clip. The boxes differ only in
                // their numbers and strings.
                if (触发帧 == 1)
                {
                    生成攻击框(new Vector2(this.特效底座.transform.position.x - 1.5f * 攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(9, 2), "普攻", 绑定角色, this, new float[] { 0f, 15f }, 0.2f, 60, 0, "普攻", "击飞", 7.3f, "空中受击1", "击飞", 9f, "空中受击1", "击飞", 9f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 5f, 10f, "中心吸附", 2 * 攻击方向, 0.1f, 10f, 0f, 0f, "单次", 1, 0, "打击", 3, "暂无", "暂无");

                }
                if (触发帧 == 2)
                {
                    生成攻击框(new Vector2(this.特效底座.transform.position.x - 1.5f * 攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(9, 2), "普攻", 绑定角色, this, new float[] { 2f, 17f }, 0.2f, 60, 0, "普攻", "击飞", 8f, "空中受击1", "暂无", 12, "空中受击1", "暂无", 13f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 10f, 10f, "中心吸附", 2 * 攻击方向, 0.1f, 10f, 0f, 0f, "单次", 3, 0, "打击", 1, "暂无", "暂无");

                }
                if (触发帧 == 3)
                {
                    生成攻击框(new Vector2(this.特效底座.transform.position.x - 1.5f * 攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(9, 2), "普攻", 绑定角色, this, new float[] { 2f, 17f }, 0.2f, 160, 0, "普攻", "击飞", 13f, "空中受击1", "暂无", 12, "空中受击1", "暂无", 13f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 10f, 10f, "中心吸附", 2 * 攻击方向, 0.1f, 10f, 0.2f, 0f, "单次", 3, 1, "打击", 1, "暂无", "暂无");

                }
            }
            if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "迪达拉摇杆向下小鸟")
            {
                if (触发帧 == 0)
                {
                    是否追随 = false;
                    特效限位 = true;
                    特效限位裕度 = 2;
                    // Same pattern as the upward clip, with different values for 水平移动.
                    水平移动(20, 34f);
                    战斗通用事件.Instance.屏幕抖动("", 1);
                    生成攻击框(new Vector2(this.特效底座.transform.position.x - 2 * 攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(10, 2), "普攻", 绑定角色, this, new float[] { 0f, 8 }, 0.4f, 60, 0, "普攻", "浮空", 4, "空中受击1", "浮空", 4, "空中受击1", "浮空", 4, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 20f, 10f, "暂无", 0f, 0f, 0f, 0f, 0f, "暂无", 3, 0, "打击", 3, "暂无", "暂无");
                }
                if (触发帧 == 1)
                {
                    生成攻击框(new Vector2(this.特效底座.transform.position.x - 1.5f * 攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(9, 2), "普攻", 绑定角色, this, new float[] { 0f, 7 }, 0.4f, 60, 0, "普攻", "浮空", 3, "空中受击1", "浮空", 3, "空中受击1", "浮空", 3, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 30f, 10f, "中心吸附", 1 * 攻击方向, 0.1f, 30f, 0f, 0f, "单次", 1, 0, "打击", 3, "暂无", "暂无");

                }
                if (触发帧 == 2)
                {
                    // This box passes "暂无" where the neighbouring boxes pass "中心吸附", although it
                    // still passes the 2 * 攻击方向 value after it.
                    生成攻击框(new Vector2(this.特效底座.transform.position.x - 1.5f * 攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(9, 2), "普攻", 绑定角色, this, new float[] { 0, 9f }, 0.4f, 160, 0, "普攻", "击飞", 12.3f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 10f, 10f, "暂无", 2 * 攻击方向, 0.1f, 30f, 0.2f, 0f, "单次", 3, 1, "打击", 1, "暂无", "暂无");

                }
            }
            if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "迪达拉摇杆不动小鸟")
            {
                if (触发帧 == 0)
                {
                    是否追随 = false;
                    特效限位 = true;
                    特效限位裕度 = 2;
                    水平移动(24, 32f);
                    战斗通用事件.Instance.屏幕抖动("", 1);
                    生成攻击框(new Vector2(this.特效底座.transform.position.x - 2 * 攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(10, 2), "普攻", 绑定角色, this, new float[] { 0f, 8 }, 0.4f, 60, 0, "普攻", "浮空", 4, "空中受击1", "浮空", 4, "空中受击1", "浮空", 4, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 30f, 10f, "中心吸附", 3 * 攻击方向, 0.1f, 30f, 0f, 0f, "暂无", 3, 0, "打击", 3, "暂无", "暂无");
                }
                if (触发帧 == 1)
                {
                    生成攻击框(new Vector2(this.特效底座.transform.position.x - 1.5f * 攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(9, 2), "普攻", 绑定角色, this, new float[] { 0f, 8 }, 0.4f, 60, 0, "普攻", "浮空", 3, "空中受击1", "浮空", 3, "空中受击1", "浮空", 3, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 30f, 10f, "中心吸附", 3 * 攻击方向, 0.1f, 30f, 0f, 0f, "单次", 1, 0, "打击", 3, "暂无", "暂无");

                }
                if (触发帧 == 2)
                {
                    生成攻击框(new Vector2(this.特效底座.transform.position.x - 1.5f * 攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(9, 2), "普攻", 绑定角色, this, new float[] { 0f, 9f }, 0.4f, 160, 0, "普攻", "击飞", 7f, "空中受击1", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 15f, 10f, "中心吸附", 2 * 攻击方向, 0.1f, 30f, 0.05f, 0f, "单次", 3, 1, "打击", 1, "暂无", "暂无");

                }
                if (触发帧 == 3)
                {
                    // Frame 3 of this clip is the only frame in the bird series that also plays a
                    // sound.
                    播放音效(0);
                    生成攻击框(new Vector2(this.特效底座.transform.position.x - 1.5f * 攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(9, 2), "普攻", 绑定角色, this, new float[] { 0f, 10f }, 0.4f, 160, 0, "普攻", "击飞", 11f, "空中受击1", "击飞", 15, "空中受击1", "击飞", 15f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 15f, 10f, "中心吸附", 2 * 攻击方向, 0.1f, 30f, 0.2f, 0f, "暂无", 3, 1, "打击", 2, "暂无", "暂无");
                   战斗通用事件.Instance.屏幕抖动("", 1);
                }
            }
            //二技能
            if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "迪达拉子技能抓取小鸟")
            {
                if (触发帧 == 0)
                {
                    // This clip does not reset 是否追随, unlike the other movement clips, so any
                    // tracking already on continues through it.
                    特效限位 = true;
                    水平移动(9, 26f);
                }
                if (触发帧 == 1)
                {
                    播放音效(0);
                    // The string "迪达拉强化子技能2抓取" is also passed to the grab box that 骑鸟冲刺 spawns.
                    生成攻击框(new Vector2(this.特效底座.transform.position.x + 1 * 攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(12, 2.3f), "二技能", 绑定角色, this, new float[] { 0f, 21f }, 1.2f, 160, 1, "二技能", "击飞", 15, "空中受击1", "击飞", 15, "空中受击1", "击飞", 15, "空中受击1", "击飞", 15, "空中受击1", "迪达拉强化子技能2抓取", "水平击退", 1, 1, 15f, 10f, "暂无", 2 * 攻击方向, 0.1f, 30f, 0f, 0f, "定格", 3, 1, "打击", 3, "暂无", "暂无");
                }
            }
            //普攻
            if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "迪达拉普攻小鸟2")
            {
                if (触发帧 == 0)
                {
                    // Turns tracking on at speed 1 toward the existing 追随目标. If that target is
                    // null, Update skips tracking.
                    子物体追踪(追随目标,1);
                    特效限位 = true;
                    水平移动(16f, 33f);
                    // The second float is computed now from child 0, for example child 0 at y =
                    // 1.5 gives 4.5. On a hit, the last string "迪达拉小鸟普攻命中1" is what 命中回调 checks
                    // before playing "迪达拉普攻爆炸".
                    生成攻击框(new Vector2(this.特效底座.transform.position.x - 0 * 攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(3f, 2), "检测", 绑定角色, this, new float[] { 0f, 子物体[0].transform.position.y +3}, 0.6f, 0, 0, "普攻", "检测", 3, "空中受击1", "检测", 3, "空中受击1", "暂无", 3, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 30f, 10f, "暂无", 0 * 攻击方向, 0f, 0f, 0f, 0f, "单次", 1, 0, "暂无", 0, "暂无", "迪达拉小鸟普攻命中1");
                }
            }
            if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "迪达拉普攻小鸟1")
            {
                if (触发帧 == 0)
                {
                    是否追随 = false;
                    特效限位 = true;
                    水平移动(18f, 38f);
                    // On a hit, its callback string "迪达拉小鸟普攻命中2" leads 命中回调 to play "迪达拉普攻爆炸2".
                    生成攻击框(new Vector2(this.特效底座.transform.position.x - 0 * 攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(3f, 2), "检测", 绑定角色, this, new float[] { 0f, 子物体[0].transform.position.y + 3 }, 0.4f, 0, 0, "普攻", "检测", 3, "空中受击1", "检测", 3, "空中受击1", "暂无", 3, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 30f, 10f, "暂无", 0 * 攻击方向, 0f, 0f, 0f, 0f, "单次", 1, 0, "暂无", 0, "暂无", "迪达拉小鸟普攻命中2");
                }
            }
            if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "迪达拉技能小鸟1")
            {
                if (触发帧 == 0)
                {
                    是否追随 = false;
                    特效限位 = true;
                    水平移动(17f, 44f);
                    // On a hit, the callback string "迪达拉小鸟技能命中1" makes 命中回调 play "迪达拉技能爆炸1". The
                    // same string is reused by the spider and clay-figure boxes.
                    生成攻击框(new Vector2(this.特效底座.transform.position.x - 0 * 攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(3f, 2), "检测", 绑定角色, this, new float[] { 0f, 7 }, 0.46f, 260, 1, "二技能", "检测", 3, "空中受击1", "检测", 3, "空中受击1", "检测", 3, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 30f, 10f, "暂无", 0 * 攻击方向, 0f, 0f, 0f, 0f, "单次", 1, 0, "暂无", 0, "暂无", "迪达拉小鸟技能命中1");
                }
                if (触发帧 == 1)
                {
                    // Frame 1 stops the fork drift for the rest of this clip.
                    普攻是否下分叉 = false;
                    普攻是否上分叉 = false;
                }

            }
            //蜘蛛系列
            if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "迪达拉蜘蛛")
            {
                if (触发帧 == 0)
                {
                    // The integer overload of Random.Range excludes the maximum, so the arguments
                    // range from -4 to 3 and from -10 to 9.
                    竖直移动(UnityEngine.Random.Range(-4, 4), UnityEngine.Random.Range(-10, 10));
                    // Child 0 rises at 10 per second with no limit. Frame 1 reverses it to -20,
                    // and it stops once it reaches this object's y, as Update's check requires.
                    子物体竖直位移(子物体[0], 10,false, 0);
                    是否追随 = false;
                    特效限位 = true;
                    特效限位裕度 = 1;
                    // Random.Range(6, 10) gives a whole number from 6 to 9.
                    水平移动(30, UnityEngine.Random.Range(6, 10));
                    生成攻击框(new Vector2(this.特效底座.transform.position.x - 0 * 攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(3f, 2), "二技能", 绑定角色, this, new float[] { 0f, 7 }, 3.46f, 0, 1, "二技能", "检测", 3, "空中受击1", "检测", 3, "空中受击1", "检测", 3, "空中受击1", "暂无", 0, "受击动作", "", "暂无", 1, 1, 30f, 10f, "暂无", 0 * 攻击方向, 0f, 0f, 0f, 0f, "单次", 1, 0, "暂无", 0, "暂无", "迪达拉小鸟技能命中1");
                }
                if (触发帧 == 1)
                {
                    子物体竖直位移(子物体[0], -20, false, 子物体[0].transform.position.y);
                }
            }
            if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "迪达拉普攻地雷")
            {
                if (触发帧 == 0)
                {
                    // Child 8 drops at 15 per second until it is level with this object.
                    子物体竖直位移(子物体[8], -15f, false, 0);
                    是否追随 = false;
                    特效限位 = true;
                    特效限位裕度 = 1;
                    水平移动(11, 36f);
                    生成攻击框(new Vector2(this.特效底座.transform.position.x -1 * 攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(7f, 1.5f), "普攻", 绑定角色, this, new float[] { 0f, 5.5f }, 0.2f, 50, 0, "普攻", "浮空", 1f, "空中受击1", "浮空", 1f, "空中受击1", "浮空", 1f, "空中受击1", "暂无", 12f, "空中受击1", "迪达拉一技能抓取", "水平击退", 0, 1, 20f, 5f, "水平吸附", 5.5f * 攻击方向, 0.1f, 40f, 0f, 0f, "单次", 1, 0, "打击", 1, "暂无", "暂无");
                }
                if (触发帧 == 1)
                {
                    战斗通用事件.Instance.屏幕抖动("", 1);
                    // On a hit, the callback string "迪达拉普攻地雷命中" makes 命中回调 jump this clip to frame
                    // 40.
                    生成攻击框(new Vector2(this.特效底座.transform.position.x + 0 * 攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(5f, 1.5f), "普攻", 绑定角色, this, new float[] { 0f, 3f }, 0.7f, 100, 0, "普攻", "检测", 12f, "空中受击1", "检测", 12f, "空中受击1", "检测", 12f, "空中受击1", "暂无", 12f, "空中受击1", "迪达拉一技能抓取", "水平击退", 0, 1, 5f, 5f, "暂无", 0 * 攻击方向, 0f, 0f, 0f, 0f, "单次", 3, 1, "打击", 1, "暂无", "迪达拉普攻地雷命中");
                }
                if (触发帧 == 2)
                {
                    播放音效(0);
                    战斗通用事件.Instance.屏幕抖动("", 2);
                    生成攻击框(new Vector2(this.特效底座.transform.position.x + 0 * 攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(7.5f, 1.5f), "普攻", 绑定角色, this, new float[] { 0f, 6 }, 0.2f, 50, 0, "普攻", "击飞", 9f, "空中受击2", "击飞", 9f, "空中受击2", "击飞", 9f, "空中受击2", "暂无", 12f, "空中受击1", "迪达拉一技能抓取", "水平击退", 0, 1, 7f, 5f, "暂无", 0 * 攻击方向, 0f, 0f, 0f, 0f, "单次", 3, 12, "打击", 2, "暂无", "暂无");
                }
            }
            if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "迪达拉c2雷霆猪")
            {
                if (触发帧 == 0)
                {
                    是否追随 = false;
                    特效限位 = true;
                }
                if (触发帧 == 1)
                {
                    // Reads the nearest enemy's base position. 追踪最近敌方() must return a character,
                    // or the .底座位置 access throws. Moving 特效底座 makes the frame 2 and frame 3 boxes
                    // spawn at the enemy.
                    var target = 绑定角色.追踪最近敌方().底座位置.position;
                    特效底座.transform.position = new Vector3(target.x,target.y,0);
                    
                }
                if (触发帧 == 2)
                {
                    播放音效(6);
                    战斗通用事件.Instance.屏幕抖动("",1);
                    生成攻击框(new Vector2(this.特效底座.transform.position.x + 0 * 攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(10, 2.3f), "二技能", 绑定角色, this, new float[] { 0f, 8 }, 0.4f, 200, 1, "二技能", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 12f, "空中受击1", "迪达拉一技能抓取", "水平击退", 1, 1, 5f, 5f, "暂无", 0 * 攻击方向, 0f, 0f, 0f, 0f, "单次", 3, 0, "打击", 4, "暂无", "暂无");
                }
                if (触发帧 == 3)
                {
                    生成攻击框(new Vector2(this.特效底座.transform.position.x - 1 * 攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(11f, 2.3f), "一技能", 绑定角色, this, new float[] { 0f, 40 }, 0.4f, 100, 1, "一技能", "浮空", 5, "空中受击1", "浮空", 5, "空中受击1", "浮空", 5, "空中受击1", "暂无", 12f, "空中受击1", "迪达拉一技能抓取", "水平击退", 1, 1, 5f, 5f, "水平吸附", 5f * 攻击方向, 0.1f, 40f, 0f, 0f, "单次", 3, 0, "打击", 3, "暂无", "暂无");
                }

            }
            if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "迪达拉c2地雷")
            {
                if (触发帧 == 0)
                {
                    // Child 7 drops at 65 per second, with no limit.
                    子物体竖直位移(子物体[7], -65f, false, 0);
                    是否追随 = false;
                    特效限位 = true;
                    水平移动(13, 38f);
                    生成攻击框(new Vector2(this.特效底座.transform.position.x - 1 * 攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(10, 2.3f), "一技能", 绑定角色, this, new float[] { 0f, 40 }, 0.4f, 100, 1, "一技能", "浮空", 5, "空中受击1", "浮空", 5, "空中受击1", "浮空", 5, "空中受击1", "暂无", 12f, "空中受击1", "迪达拉一技能抓取", "水平击退", 1, 1, 5f, 5f, "水平吸附", 5f * 攻击方向, 0.1f, 40f, 0f, 0f, "单次", 3, 0, "打击", 3, "暂无", "暂无");
                }
                if(触发帧 == 1)
                {
                    播放音效(9);
                    战斗通用事件.Instance.屏幕抖动("", 1);
                    生成攻击框(new Vector2(this.特效底座.transform.position.x + 0 * 攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(8f, 2.1f), "一技能", 绑定角色, this, new float[] { 0f, 13 }, 0.4f, 100, 1, "一技能", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 12f, "空中受击1", "迪达拉一技能抓取", "水平击退", 1, 1, 5f, 5f, "暂无", 0 * 攻击方向, 0f, 0f, 0f, 0f, "单次", 3, 0, "打击", 1, "暂无", "暂无");
                    // Spawns two boxes at once: a damaging box, and a detection box that lasts
                    // longer (1f). On a hit, the detection box's callback string "迪达拉c2命中" makes
                    // 命中回调 jump this clip to frame 85.
                    生成攻击框(new Vector2(this.特效底座.transform.position.x + 0 * 攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(8f, 2.3f), "一技能", 绑定角色, this, new float[] { 0f, 13 }, 1f, 100, 1, "一技能", "检测", 12f, "空中受击1", "检测", 12f, "空中受击1", "检测", 12f, "空中受击1", "暂无", 12f, "空中受击1", "迪达拉一技能抓取", "水平击退", 1, 1, 5f, 5f, "暂无", 0 * 攻击方向, 0f, 0f, 0f, 0f, "单次", 3, 0, "暂无", 0, "暂无", "迪达拉c2命中");
                }
                if (触发帧 == 2)
                {
                    播放音效(3);
                    战斗通用事件.Instance.屏幕抖动("", 1);
                    生成攻击框(new Vector2(this.特效底座.transform.position.x + 0 * 攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(12, 2.3f), "一技能", 绑定角色, this, new float[] { 0f, 13 }, 0.4f, 100, 1, "一技能", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 12f, "空中受击1", "迪达拉一技能抓取", "水平击退", 1, 1, 5f, 5f, "暂无", 0 * 攻击方向, 0f, 0f, 0f, 0f, "单次", 3, 0, "打击", 4, "暂无", "暂无");
                }
            }
            if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "迪达拉抓取黏土人")
            {
                if (触发帧 == 0)
                {
                    // Child 6 drops at 30 per second. On a grab hit, 抓取回调 puts it back at this
                    // object.
                    子物体竖直位移(子物体[6], -30f, false, 0);
                    是否追随 = false;
                    特效限位 = true;
                    水平移动(13, 38f);
                    // The last string "迪达拉抓取黏土人命中" is what 抓取回调 checks before switching to the
                    // clip with that same name.
                    生成抓取框(new Vector2(this.特效底座.transform.position.x + 0, this.特效底座.transform.position.y), "跟随底座", new Vector2(7, 2.3f), "二技能", 绑定角色, this, new float[] { 0f, 28 }, 0.5f, 150, 1, "二技能", true, "迪达拉抓取黏土人", "固定抓取", 0.5f, "抓取受击1", 3.8f, "迪达拉抓取黏土人", 0, "暂无", 2, 1, 10f, 20f, 0, 0, "单次", 2, 5, "打击", 3, "暂无", "暂无", "迪达拉抓取黏土人命中");
                }
                // The order of these branches does not matter, since each one tests an exact
                // number. This one runs only for the event carrying 10.
                if (触发帧 == 10)
                {
                    停止移动();
                    生成攻击框(new Vector2(this.特效底座.transform.position.x + 0 * 攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(6, 2.3f), "一技能", 绑定角色, this, new float[] { 0f, 5 }, 0.2f, 100, 1, "一技能", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 12f, "空中受击1", "迪达拉一技能抓取", "水平击退", 1, 1, 5f, 5f, "暂无", 0 * 攻击方向, 0f, 0f, 0f, 0f, "单次", 1, 0, "打击", 4, "暂无", "暂无");
                }
                if (触发帧 == 1)
                {
                    是否追随 = false;
                    特效限位 = true;
                    水平移动(13, 13f);
                }
                if (触发帧 == 2)
                {
                    是否追随 = false;
                    特效限位 = true;
                    水平移动(20f, 15f);
                    生成攻击框(new Vector2(this.特效底座.transform.position.x - 0 * 攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(3f, 2), "二技能", 绑定角色, this, new float[] { 0f, 5 }, 3.46f, 260, 1, "二技能", "检测", 3, "空中受击1", "检测", 3, "空中受击1", "检测", 3, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 30f, 10f, "暂无", 0 * 攻击方向, 0f, 0f, 0f, 0f, "单次", 1, 0, "暂无", 0, "暂无", "迪达拉小鸟技能命中1");
                }
            }
            if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "迪达拉抓取黏土人命中")
            {
                if (触发帧 == 0)
                {
                    是否追随 = false;
                    特效限位 = true;
                    // Same kind of grab box as in the earlier clip, but it passes "暂无" as the
                    // callback string, which no branch of 抓取回调 handles.
                    生成抓取框(new Vector2(this.特效底座.transform.position.x + 0, this.特效底座.transform.position.y), "跟随底座", new Vector2(7, 2.3f), "二技能", 绑定角色, this, new float[] { 0f, 8 }, 0.5f, 150, 1, "二技能", true, "迪达拉抓取黏土人", "固定抓取", 0.5f, "抓取受击2", 3.8f, "迪达拉抓取黏土人", 0, "暂无", 2, 1, 10f, 20f, 0, 0, "单次", 2, 5, "打击", 1, "暂无", "暂无", "暂无");
                }
                if (触发帧 == 1)
                {
                    播放音效(3);
                    战斗通用事件.Instance.屏幕抖动("", 1);
                    生成攻击框(new Vector2(this.特效底座.transform.position.x + 0 * 攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(6, 2.3f), "二技能", 绑定角色, this, new float[] { 0f, 13 }, 0.4f, 200, 1, "二技能", "击飞", 16f, "空中受击1", "击飞", 16f, "空中受击1", "击飞", 16f, "空中受击1", "击飞", 16f, "空中受击1", "迪达拉抓取黏土人", "水平击退", 1, 1, 5f, 5f, "暂无", 0 * 攻击方向, 0f, 0f, 0f, 0f, "暂无", 3, 8, "打击", 4, "暂无", "暂无");
                }
            }
            if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "迪达拉蜈蚣追踪")
            {
                if (触发帧 == 0)
                {
                    特效限位裕度 = 1;
                    特效限位 = true;
                    水平移动(23, 18f);
                    子物体追踪(追随目标,2);
                    // On a hit, the callback string "迪达拉蜈蚣技能命中" makes 命中回调 stop movement, fire the
                    // "蜈蚣" trigger and spawn a grab box.
                    生成攻击框(new Vector2(this.特效底座.transform.position.x - 0 * 攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(3f, 2), "二技能", 绑定角色, this, new float[] { 0f, 7 }, 1.5f, 260, 1, "二技能", "检测", 3, "空中受击1", "检测", 3, "空中受击1", "检测", 3, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 30f, 10f, "暂无", 0 * 攻击方向, 0f, 0f, 0f, 0f, "单次", 1, 0, "打击", 5, "暂无", "迪达拉蜈蚣技能命中");
                }
                if(触发帧 == 1)
                {
                    // Frame 1 ends the tracking that frame 0 turned on, so the effect only follows
                    // the target's y between those two events.
                    是否追随 = false;
                }
                if(触发帧 == 2)
                {
                    // The effect is placed one unit below this object's current position.
                    生成纯特效(通用特效预制体[0], new Vector3(this.transform.position.x, this.transform.position.y - 1), new Vector2(1, 1), 1, "钻地", "不跟", this);
                }
            }
            if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "迪达拉蜈蚣")
            {
                if (触发帧 == 0)
                {
                    // Passes "不跟随" instead of "跟随底座" for this grab box.
                    生成抓取框(new Vector2(this.特效底座.transform.position.x - 0, this.特效底座.transform.position.y), "不跟随", new Vector2(7, 2.3f), "二技能", 绑定角色, this, new float[] { 0, 6.5f }, 0.5f, 150, 1, "二技能", true, "迪达拉蜈蚣抓取", "固定抓取", 0.5f, "抓取受击1", 3.8f, "迪达拉蜈蚣抓取", 0, "暂无", 2, 1, 10f, 20f, 0, 0, "单次", 2, 12, "打击", 1, "暂无", "暂无", "暂无");
                }
                if (触发帧 == 1)
                {
                    播放音效(1);
                    战斗通用事件.Instance.屏幕抖动("",2);
                    生成攻击框(new Vector2(this.特效底座.transform.position.x + 0 * 攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(4, 2.3f), "二技能", 绑定角色, this, new float[] { 0f, 7 }, 0.4f, 200, 1, "二技能", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "迪达拉蜈蚣抓取", "水平击退", 1, 1, 5f, 5f, "暂无", 0 * 攻击方向, 0f, 0f, 0f, 0f, "暂无", 2, 5, "打击", 7, "暂无", "暂无");
                }
             }
            if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "迪达拉普攻爆炸")
            {
                if (触发帧 == 0)
                {
                    播放音效(0);
                    战斗通用事件.Instance.屏幕抖动("", 1);
                    生成攻击框(new Vector2(this.特效底座.transform.position.x + 0 * 攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(4, 2.3f), "普攻", 绑定角色, this, new float[] { 0f, 子物体[0].transform.position.y + 3 }, 0.3f, 80, 0, "普攻", "击飞", 6, "空中受击1", "僵直", 0.8f, "地面受击1", "击飞", 6, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 5f, 5f, "暂无", 0 * 攻击方向, 0f, 0f, 0f, 0f, "暂无", 1, 0, "打击", 6, "暂无", "暂无");
                    // Clears the fork flags on the explosion frame. 命中回调 already cleared them when
                    // it started this clip.
                    普攻是否下分叉 = false;
                    普攻是否上分叉 = false;
                }
            }
            if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "迪达拉普攻爆炸2")
            {
                if (触发帧 == 0)
                {
                    播放音效(0);
                    战斗通用事件.Instance.屏幕抖动("", 3);
                    生成攻击框(new Vector2(this.特效底座.transform.position.x + 0 * 攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(4, 2.3f), "普攻", 绑定角色, this, new float[] { 0f, 子物体[0].transform.position.y + 3 }, 0.3f, 100, 0, "普攻", "击飞", 12, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 5f, 5f, "暂无", 0 * 攻击方向, 0f, 0f, 0f, 0f, "暂无", 3, 0, "打击", 7, "暂无", "暂无");
                    普攻是否下分叉 = false;
                    普攻是否上分叉 = false;
                }
            }
            if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "迪达拉技能爆炸1")
            {
                if (触发帧 == 0)
                {
                    播放音效(0);
                    战斗通用事件.Instance.屏幕抖动("", 3);
                    生成攻击框(new Vector2(this.特效底座.transform.position.x + 0 * 攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(4, 2f), "二技能", 绑定角色, this, new float[] { 0f, 7 }, 0.2f, 150, 1, "二技能", "击飞", 10f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5f, 5f, "暂无", 0 * 攻击方向, 0f, 0f, 0f, 0f, "暂无", 3, 0, "打击", 1, "暂无", "暂无");
                }
            }
            if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "迪达拉黏土人自爆")
            {
                if (触发帧 == 0)
                {
                    生成攻击框(new Vector2(this.特效底座.transform.position.x + 0 * 攻击方向, this.特效底座.transform.position.y), "不跟随", new Vector2(7, 2f), "普攻", 绑定角色, this, new float[] { 0f, 8 }, 0.4f, 100, 1, "普攻", "浮空", 3, "空中受击1", "僵直", 1, "地面受击1", "浮空", 3, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5f, 3f, "暂无", 0 * 攻击方向, 0f, 0f, 0f, 0f, "单次", 2, 1, "打击", 3, "暂无", "暂无");
                }
                if (触发帧 == 1)
                {
                    播放音效(0);
                    生成攻击框(new Vector2(this.特效底座.transform.position.x + 0 * 攻击方向, this.特效底座.transform.position.y), "不跟随", new Vector2(9.5f, 2.2f), "普攻", 绑定角色, this, new float[] { 0f, 9f }, 0.4f, 170, 1,"普攻", "击飞", 15, "空中受击1", "击飞", 15, "空中受击1", "击飞", 15, "空中受击1", "击飞", 15, "空中受击1","迪达拉一技能抓取", "水平击退", 1, 1, 5f, 3f, "暂无", 0 * 攻击方向, 0f, 0f, 0f, 0f, "暂无", 3, 12, "打击", 2, "暂无", "暂无");
                    战斗通用事件.Instance.屏幕抖动("", 1);
                }
            }
            if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "迪达拉击飞小龙")
            {
                if (触发帧 == 0)
                {
                    // Child 2 rises at 12 per second with no limit until frame 1 sets 是否上升 to
                    // false.
                    子物体竖直位移(子物体[2], 12,false,0);
                    水平移动(6f, 8f);
                    生成攻击框(new Vector2(this.特效底座.transform.position.x + 0 * 攻击方向, this.特效底座.transform.position.y), "不跟随", new Vector2(7, 2.3f), "二技能", 绑定角色, this, new float[] { 0f, 20 }, 0.4f, 100, 1, "二技能", "击飞", 17, "空中受击1", "击飞", 17, "空中受击1", "击飞", 17, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5f, 3f, "暂无", 0 * 攻击方向, 0f, 0f, 0f, 0f, "单次", 2, 0, "打击", 3, "暂无", "暂无");
                }
                if (触发帧 == 1)
                {
                    播放音效(0);
                    是否上升 = false;
                    生成攻击框(new Vector2(this.特效底座.transform.position.x + 0 * 攻击方向, this.特效底座.transform.position.y), "不跟随", new Vector2(7, 2.3f), "二技能", 绑定角色, this, new float[] { 0f, 20 }, 0.4f, 180, 1, "二技能", "击飞", 13, "空中受击1", "击飞", 13, "空中受击1", "击飞", 13f, "空中受击1", "暂无", 15f, "空中受击1", "迪达拉一技能抓取", "水平击退", 1, 1, 5f, 3f, "暂无", 0 * 攻击方向, 0f, 0f, 0f, 0f, "暂无", 3, 1, "打击", 1, "暂无", "暂无");
                    战斗通用事件.Instance.屏幕抖动("", 1);
                }
            }
            if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "迪达拉蛇")
            {
                if (触发帧 == 0)
                {
                    水平移动(20f, 30);
                }
                if (触发帧 == 1)
                {
                    // On a grab hit, the callback string "迪达拉蛇命中" makes 抓取回调 jump this clip to
                    // frame 65.
                    生成抓取框(new Vector2(this.特效底座.transform.position.x - 0.3f * 攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(8, 2.3f), "二技能", 绑定角色, this, new float[] { 0f, 6 }, 0.35f, 150, 1, "二技能", true, "迪达拉蛇抓取", "固定抓取", 0f, "抓取受击1", 3.8f, "迪达拉蛇抓取", 攻击方向 * 1.2f, "暂无", 2, 1, 10f, 20f, 0, 0, "单次", 2, 5, "打击", 1, "暂无", "暂无", "迪达拉蛇命中");
                }
                if (触发帧 == 2)
                {
                    播放音效(0);
                    生成攻击框(new Vector2(this.特效底座.transform.position.x + 0 * 攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(9, 2.3f), "二技能", 绑定角色, this, new float[] { 0f, 8 }, 0.4f, 200, 1, "二技能", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "迪达拉蛇抓取", "水平击退", 0, 1, 5f, 5f, "暂无", 0 * 攻击方向, 0f, 0f, 0f, 0f, "暂无", 6, 0, "打击", 6, "暂无", "暂无");
                    战斗通用事件.Instance.屏幕抖动("",3);
                }
            }
            //奥义系列
            if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "迪达拉奥义前段")
            {
                if (触发帧 == 0)
                {
                    特效限位裕度 = 2;
                    特效限位 = true;
                    水平移动(15, 40f);
                    战斗通用事件.Instance.屏幕抖动("", 1);
                }
                if (触发帧 == 1)
                {                 
                    生成攻击框(new Vector2(this.特效底座.transform.position.x - 2.5f * 攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(12f, 2.3f), "奥义", 绑定角色, this, new float[] { 0f, 9 }, 0.4f, 60, 1, "奥义", "浮空", 3, "空中受击1", "浮空", 3, "空中受击1", "浮空", 3, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 30f, 10f, "中心吸附", 1 * 攻击方向, 0.1f, 30f, 0f, 0f, "暂无", 1, 0, "打击", 5, "暂无", "暂无");
                }
                if (触发帧 == 2)
                {
                    
                    生成攻击框(new Vector2(this.特效底座.transform.position.x - 0 * 攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(20f, 2.3f), "奥义", 绑定角色, this, new float[] { 0f, 17f}, 0.4f, 100, 0, "奥义", "击飞", 12f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 15f, 10f, "中心吸附", 2 * 攻击方向, 0.1f, 30f, 0.2f, 0f, "暂无", 3, 0, "打击", 5, "暂无", "暂无");
                    战斗通用事件.Instance.屏幕抖动("", 2);
                }
                if (触发帧 == 3)
                {
                    播放音效(6);
                }
            }
            if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "迪达拉c3")
            {
                if (触发帧 == 0)
                {
                    // Together with frame 1, this drives the two-speed descent of child 10
                    // described in Update.
                    子物体竖直位移(子物体[10], -50f, true, 8);
                }
                if (触发帧 == 1)
                {
                    子物体竖直位移(子物体[10], -8f, true, 5);
                    
                }
                // Frame 4's sound is tested before frames 2 and 3. This has no effect, because the
                // tests are exact.
                if (触发帧 == 4)
                {
                    播放音效(4);
                }
                if (触发帧 == 2)
                {
                    战斗通用事件.Instance.屏幕抖动("", 3);
                    生成攻击框(new Vector2(this.特效底座.transform.position.x + 0 * 攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(25, 2.7f), "奥义", 绑定角色, this, new float[] { 0f, 40 }, 0.4f, 400, 1, "奥义", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 12f, "空中受击1", "", "水平击退", 1, 1, 5f, 5f, "中心吸附", 1 * 攻击方向, 0.1f, 30f, 0f, 0f, "暂无", 3, 0, "打击", 6, "暂无", "暂无");
                }
                if (触发帧 == 3)
                {
                    战斗通用事件.Instance.屏幕抖动("", 3);
                    // Frame 3 repeats the frame 2 box with different numbers, but passes "浮空" in
                    // place of "击飞".
                    生成攻击框(new Vector2(this.特效底座.transform.position.x + 0 * 攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(25, 2.7f), "奥义", 绑定角色, this, new float[] { 0f, 40 }, 0.4f, 280, 0, "奥义", "浮空", 5, "空中受击1", "浮空", 5, "空中受击1", "浮空", 5, "空中受击1", "暂无", 12f, "空中受击1", "", "水平击退", 1, 1, 5f, 5f, "中心吸附", 1 * 攻击方向, 0.1f, 30f, 0f, 0f, "暂无", 3, 0, "打击", 7, "暂无", "暂无");
                }
            }
        }
        /// <summary>
        /// Destroys direct children named exactly "攻击判定框(Clone)". Destroy is deferred to the end of
        /// the frame, so childCount and the indices stay the same during the loop and every
        /// matching child is visited.
        /// </summary>
        public void 消除攻击框()
        {
            for (int i = 0; i < transform.childCount; i++)
            {
                if (transform.GetChild(i).name == "攻击判定框(Clone)")
                {
                    Destroy(transform.GetChild(i).gameObject);
                }
            }
        }
        public void 骑鸟冲刺()
        {
            // Finds the clip by name and plays the state of the same name at frame 100. The
            // normalised time is 100 / frameRate / length; at 60 fps and a 2 s clip that is 100 /
            // 120, about 0.833. Animator.Play looks up a state, so the state must share the clip's
            // name. If the clip is not found there is no jump, but the grab box below still
            // spawns.
            foreach (var clip in 特效动画.runtimeAnimatorController.animationClips)
            {
                if (clip.name == "迪达拉子技能抓取小鸟")
                {
                    float target = 100 / clip.frameRate / clip.length;
                    特效动画.Play("迪达拉子技能抓取小鸟", 0, target);
                    break;
                }
            }
            生成抓取框(new Vector2(this.特效底座.transform.position.x + 0, this.特效底座.transform.position.y), "跟随底座", new Vector2(7, 2.3f), "一技能", 绑定角色, this, new float[] { 0f, 18 }, 0.5f, 150, 1, "一技能", true, "迪达拉强化子技能2抓取", "跟随抓取", 7f, "空中受击1", 2f, "迪达拉强化子技能2抓取", 5.1f * 攻击方向, "暂无", 2, 1, 10f, 20f, 0, 0, "单次", 2, 5, "打击", 1, "暂无", "暂无", "暂无");
        }
        /// <summary>
        /// 回调效果 is the last string passed to 生成抓取框. Strings not listed here fall through to the
        /// plain return.
        /// </summary>
        public override void 抓取回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
        {
            if (回调效果 == "迪达拉抓取黏土人命中")
            {
                // Puts child 6 back at this object and sets 是否上升 to false before changing clip, so
                // Update stops moving that child.
                子物体[6].transform.position = new Vector2(this.transform.position.x, this.transform.position.y);
                是否上升 = false;
                停止移动();
                特效动画.Play("迪达拉抓取黏土人命中");
                是否追随 = false;
                普攻是否下分叉 = false;
                普攻是否上分叉 = false;
                
                
            }
            if (回调效果 == "迪达拉蛇命中")
            {
                foreach (var clip in 特效动画.runtimeAnimatorController.animationClips)
                {
                    if (clip.name == "迪达拉蛇")
                    {
                       // Frame 65 as a normalised time. At 30 fps and a 3 s clip that is 65 / 90,
                       // about 0.72.
                       float target = 65 / clip.frameRate / clip.length;
                       特效动画.Play("迪达拉蛇",0,target);
                       break;
                    }
                    
                }
            }
            return;
        }
        /// <summary>
        /// 回调效果 is the last string passed to 生成攻击框. Each branch changes the clip or trigger and
        /// turns tracking off. Strings not listed here do nothing.
        /// </summary>
        public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标) 
        {
            //小鸟系列
            if (回调效果 == "迪达拉小鸟普攻命中1")
            {
                // Play switches directly to the explosion state. Frame 0 of that state then spawns
                // the damage box.
                特效动画.Play("迪达拉普攻爆炸");
                
                是否追随 = false;
                普攻是否下分叉 = false;
                普攻是否上分叉 = false;
            }
            if (回调效果 == "迪达拉c2命中")
            {
                foreach (var clip in 特效动画.runtimeAnimatorController.animationClips)
                {
                    if (clip.name == "迪达拉c2地雷")
                    {
                        // Frame 85 as a normalised time. At 60 fps and a 2 s clip that is 85 /
                        // 120, about 0.708.
                        float target = 85 / clip.frameRate / clip.length;
                        特效动画.Play("迪达拉c2地雷", 0, target);
                        break;
                    }
                    是否追随 = false;
                    普攻是否下分叉 = false;
                    普攻是否上分叉 = false;
                }
            }
            if (回调效果 == "迪达拉普攻地雷命中")
            {
                foreach (var clip in 特效动画.runtimeAnimatorController.animationClips)
                {
                    if (clip.name == "迪达拉普攻地雷")
                    {
                        // Frame 40 as a normalised time. At 60 fps and a 1 s clip that is 40 / 60,
                        // about 0.667.
                        float target = 40 / clip.frameRate / clip.length;
                        特效动画.Play("迪达拉普攻地雷", 0, target);
                        break;
                    }
                    是否追随 = false;
                    普攻是否下分叉 = false;
                    普攻是否上分叉 = false;
                }
            }
            if (回调效果 == "迪达拉蜈蚣技能命中")
            {
                停止移动();
                // The Animator needs a trigger parameter named "蜈蚣". The trigger moves the
                // animator on, and the grab box spawns at the current position straight away.
                特效动画.SetTrigger("蜈蚣");
                生成抓取框(new Vector2(this.特效底座.transform.position.x + 0 * 攻击方向, this.特效底座.transform.position.y), "不跟随", new Vector2(7, 2.3f), "二技能", 绑定角色, this, new float[] { 0, 10f }, 0.5f, 150, 1, "二技能", true, "迪达拉蜈蚣抓取", "固定抓取", 2f, "抓取受击2", 3.8f, "迪达拉蜈蚣抓取", 0, "暂无", 2, 1, 10f, 20f, 0, 0, "单次", 2, 5, "打击", 1, "暂无", "暂无", "暂无");
                是否追随 = false;
                
            }
            if (回调效果 == "迪达拉小鸟普攻命中2")
            {
                特效动画.Play("迪达拉普攻爆炸2");
                
                是否追随 = false;
                普攻是否下分叉 = false;
                普攻是否上分叉 = false;
            }
            if (回调效果 == "迪达拉小鸟技能命中1")
            {
                特效动画.Play("迪达拉技能爆炸1");

                是否追随 = false;
                普攻是否下分叉 = false;
                普攻是否上分叉 = false;
            }
        }

}
