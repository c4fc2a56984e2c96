/*
 * Drives one fighter on top of Character. The input methods 使用普攻, 使用一技能 and 使用二技能 move 攻击状态
 * through 攻击转阶段. The animation then calls A动画事件 with a 触发帧 number, and each (当前动画名, 触发帧) pair
 * fires calls such as 水平冲刺, 生成攻击框, 生成攻击特效 and 播放音效. A动画事件 also opens the shared 普攻可接 flag, which
 * 使用普攻 reads to allow a combo step or a skill cancel. 霸体更新 adjusts 霸体等级 from the current animation
 * after the base rules run. 困难人机自定义 drives the passed 人机控制脚本 through the same input methods, so
 * the bot meets the same state and cooldown gates as a player.
 */
using UnityEngine;

public class 血雾暗部 : Character
{
    [Header("特效预制体")]
    public GameObject 落地烟雾; //落地动作的烟雾特效

    protected override void Awake()
    {
        base.Awake();
    }

    protected override void Start()
    {
        base.Start();
        // 技能图标 must hold at least three entries, passed as indices 0, 1 and 2, and 切换上场 repeats
        // this identical call.
        显示UI脚本.Instance.技能图标更新(this, this.角色控制方, this.技能图标[0], this.技能图标[1], this.技能图标[2]);
	}

    public override void 切换上场()
    {
        显示UI脚本.Instance.技能图标更新(this, this.角色控制方, this.技能图标[0], this.技能图标[1], this.技能图标[2]);
    }

    protected override void Update()
    {
        base.Update();
    }

    protected override void 霸体更新()
    {
        // The base rules run first, and the three checks below then adjust the resulting 霸体等级 for
        // specific animations.
        base.霸体更新();

        // 奥义 raises the level to at least 3, and unlike the next two rules it does not depend on
        // 是否霸体.
        if (this.霸体等级 < 3 && this.当前动画名 == "奥义")
        {
            this.霸体等级 = 3;
        }

        // While 是否霸体 is false, 一技能 and 二技能 pin the level to exactly 1, whether it was lower or
        // higher.
        if (this.霸体等级 != 1 && !this.是否霸体)
        {
            if (this.当前动画名 == "一技能" || this.当前动画名 == "二技能")
            {
                this.霸体等级 = 1;
            }
        }

        // For example, 霸体等级 2 with 是否霸体 false during 普攻2段 becomes 0, and a level already at 0 is
        // left alone.
        if (this.霸体等级 >= 1 && !this.是否霸体) //无霸体
        {
            if (this.当前动画名 == "普攻1段" || this.当前动画名 == "普攻2段" || this.当前动画名 == "普攻3段")
            {
                this.霸体等级 = 0;
            }
        }
    }

    /// <summary>
    /// Only the branch whose name equals 当前动画名 runs, and the ifs inside it are independent, so they
    /// can appear in any frame order and an unmatched frame does nothing.
    /// </summary>
    public override void A动画事件(int 触发帧)
    {
        if (this.当前动画名 == "出场")
        {
            if (触发帧 == 1)
            {
                this.播放音效(3);
            }

            if (触发帧 == 2)
            {
                this.播放音效(11);
            }
        }

        else if (this.当前动画名 == "普攻1段")
        {
            if (触发帧 == 2)
            {
                this.播放音效(0);
                this.水平冲刺(0.5f, 20, 30);
                // The box centre is offset along 攻击方向.x while y stays on the base: with the base
                // at x 10, facing 1 puts it at 11.3 and facing −1 puts it at 8.7.
                this.生成攻击框(new Vector2(this.底座位置.transform.position.x + this.攻击方向.x * 1.3f, this.底座位置.transform.position.y), "跟随底座", new Vector2(5, 1.5f), "普攻1段", this, new float[] { 0, 4 }, 0.15f, 100, 0, "普攻", "击飞", 6, "空中受击1",
                    "僵直", 0.8f, "地面受击1", "暂无", 0, "受击动作", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 10, 7, "暂无", 0, 0, 0, 0, 0, "单次", 1, 1, "斩击",4);
            }
        }

        else if (this.当前动画名 == "普攻2段")
        {
            if (触发帧 == 2)
            {
                this.水平冲刺(1.2f, 20, 16);
                this.生成攻击框(new Vector2(this.底座位置.transform.position.x + this.攻击方向.x * 1.8f, this.底座位置.transform.position.y), "跟随底座", new Vector2(9, 1.5f), "普攻1段", this, new float[] { 0, 5 }, 0.15f, 120, 0, "普攻", "击飞", 8, "空中受击1",
                    "击飞", 10, "空中受击1", "击飞", 10, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 25, 5, "暂无", 0, 0, 0, 0.1f, 0, "单次", 2, 2, "斩击", 4, "闪白");

                this.播放音效(1);
            }
        }

        else if (this.当前动画名 == "普攻3段")
        {
            if (触发帧 == 2)
            {
                this.水平冲刺(1.8f, 40, 20);
                this.起跳(7, 50, 20);
            }

            if(触发帧 == 3)
            {
                // The factor −1 places this box behind the facing side, so base x 10 facing right
                // gives a centre at 9.
                this.生成攻击框(new Vector2(this.底座位置.transform.position.x + this.攻击方向.x * -1f, this.底座位置.transform.position.y), "跟随底座", new Vector2(9.5f, 1.5f), "普攻3段", this, new float[] { 0, 6 }, 0.2f, 160, 0, "普攻", "击飞", 12, "空中受击1",
                    "击飞", 12, "空中受击1", "击飞", 12, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 12, 10, "暂无", 0, 0, 0, 0.2f, 0, "两次", 2, 2, "斩击",4, "闪白");

                this.落地();
                // 攻击方向.x * 0f keeps the effect on the base's x, and (int)攻击方向.x passes the facing
                // as an integer.
                this.生成攻击特效(this.技能预制体[2], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y), new Vector2(1, 1), (int)this.攻击方向.x, "3a地面特效", this, this.角色归属);
            }

            if (触发帧 == 10)
            {
                // Frame 10 flips the character first and then grants 0.2 of 定时无敌, before a dash
                // and a jump whose second argument is −60 (frame 2 passes 50).
                this.角色翻转();
                this.播放音效(2);
                this.定时无敌(0.2f);
                this.水平冲刺(2.5f, 40, 15);
                this.起跳(7, -60, 20);
            }

            if (触发帧 == 11)
            {
                战斗通用事件.Instance.屏幕抖动("", 2);
            }

            if (触发帧 == 5)
            {
                this.播放音效(3);
            }

            if(触发帧 == 4)
            {
                this.四面瞬移(0, 1, 1);
            }

            if (触发帧 == 15)
            {
                this.播放音效(10);
            }
        }

        else if (this.当前动画名 == "二技能")
        {
            if (触发帧 == 2)
            {
                // 二技能 opens with a dash and 0.3 of 定时无敌, and its attack boxes follow at frames 4,
                // 6, 7 and 9.
                this.水平冲刺(8, 35, 12);
                this.定时无敌(0.3f);
            }

            if (触发帧 == 1)
            {
                this.播放音效(3);
            }

            if (触发帧 == 11)
            {
                this.播放音效(4);
            }

            if (触发帧 == 7)
            {
                // The factor −2 puts this box two units behind the base, and 0 * 攻击方向.x passes
                // zero to 水平吸附 whichever way the character faces.
                this.生成攻击框(new Vector2(this.底座位置.transform.position.x + this.攻击方向.x * -2, this.底座位置.transform.position.y), "跟随底座", new Vector2(6.5f, 2f), "二技能", this, new float[] { 0, 4 }, 0.2f, 100, 1, "二技能", "浮空", 1.5f, "空中受击1",
                    "僵直", 1, "地面受击2", "击飞", 2, "空中受击", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 40, 5, "水平吸附", 0 * this.攻击方向.x, 0, 0, 0, 0, "暂无", 0, 0, "斩击", 4);
            }

            if (触发帧 == 4)
            {
                this.生成攻击框(new Vector2(this.底座位置.transform.position.x + this.攻击方向.x * 4, this.底座位置.transform.position.y), "跟随底座", new Vector2(8, 2), "二技能", this, new float[] { 0, 8 }, 0.15f, 150, 1, "二技能", "浮空", 1.5f, "空中受击2",
                    "击飞", 3, "空中受击1", "击飞", 3, "受击动作", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 15, 5, "暂无", 0, 0, 0, 0, 0, "暂无", 1, 5, "斩击", 4);
            }

            if(触发帧 == 6)
            {
                this.生成攻击框(new Vector2(this.底座位置.transform.position.x + this.攻击方向.x * 5, this.底座位置.transform.position.y), "跟随底座", new Vector2(9, 2), "二技能", this, new float[] { 0, 8 }, 0.2f, 150, 1, "二技能", "浮空", 2, "空中受击2",
                    "击飞", 3, "空中受击1", "击飞", 3, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 20, 5, "水平吸附", 1*this.攻击方向.x, 0.1f, 10, 0, 0, "暂无", 2, 5, "斩击",4);
            }

            if (触发帧 == 8)
            {
                this.播放音效(6);
            }

            if(触发帧 == 9)
            {
                // This last 二技能 box passes 250 where the earlier boxes pass 100 or 150, and it is
                // paired with 屏幕抖动 strength 1.
                this.生成攻击框(new Vector2(this.底座位置.transform.position.x + this.攻击方向.x * 4, this.底座位置.transform.position.y), "跟随底座", new Vector2(8, 2), "二技能", this, new float[] { 0, 8 }, 0.2f, 250, 1, "二技能", "击飞", 8, "空中受击1",
                    "击飞", 10, "空中受击1", "击飞", 10, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 0, 0, 0, "暂无", 0, 0, 0, 0.13f, 0, "两次", 2, 6, "斩击",4);
                战斗通用事件.Instance.屏幕抖动("", 1);
            }

            if (触发帧 == 12)
            {
                // Opening 普攻可接 here is what lets 使用普攻 cancel 二技能 into 普攻3段.
                this.普攻可接 = true;
            }

            if(触发帧 == 3)
            {
                this.播放音效(3);
            }

            if (触发帧 == 13)
            {
                this.生成攻击特效(this.技能预制体[2], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y), new Vector2(1, 1), (int)this.攻击方向.x, "二技能地面特效", this, this.角色归属);
            }

            if (触发帧 == 15)
            {
                this.播放音效(10);
            }
        }

        else if (this.当前动画名 == "一技能")
        {
            if (触发帧 == 4)
            {
                // 一技能分身攻击 is the same string that 血雾暗部特效脚本.B动画事件 compares clip names against.
                this.生成攻击特效(this.技能预制体[0], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y), new Vector2(1, 1), (int)this.攻击方向.x, "一技能分身攻击", this, this.角色归属);
            }

            if (触发帧 == 5)
            {
                this.播放音效(5);
            }

            if(触发帧 == 3)
            {
                this.播放音效(9);
            }

            if (触发帧 == 2)
            {
                // Frame 2 of 一技能 opens the window through which 使用普攻 jumps to 普攻3段.
                this.普攻可接 = true;
            }
        }

        else if (this.当前动画名=="奥义")
        {
            if(触发帧 == 1)
            {
                // 奥义剑气斩击特效 matches a clip name handled in 血雾暗部特效脚本.B动画事件, and the 0.6 of 定时无敌
                // covers the frames that follow.
                this.生成攻击特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y), new Vector2(1, 1), (int)this.攻击方向.x, "奥义剑气斩击特效", this, this.角色归属);
                this.定时无敌(0.6f);
                this.水平瞬移(6);
            }

            if (触发帧 == 2)
            {
                this.水平冲刺(6, 40, 40);
            }

            if (触发帧 == 3)
            {
                // The factors −4 here and −8 at frame 6 put both 奥义 boxes behind the facing side:
                // with base x 0 facing right they centre at −4 and −8, with widths 18 and 15.
                this.生成攻击框(new Vector2(this.底座位置.transform.position.x + this.攻击方向.x * -4, this.底座位置.transform.position.y), "跟随底座", new Vector2(18, 3.5f), "奥义", this, new float[] { 0, 10 }, 0.2f, 300, 1, "奥义", "浮空", 3, "空中受击2",
                    "击飞", 10, "空中受击1", "击飞", 10, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, -1, 18, 8, "水平吸附", 1*this.攻击方向.x, 0.1f, 15, 0.1f, 0, "两次", 2, 4, "斩击",4);
            }

            if (触发帧 == 6)
            {
                this.生成攻击框(new Vector2(this.底座位置.transform.position.x + this.攻击方向.x*-8, this.底座位置.transform.position.y), "跟随底座", new Vector2(15, 3.5f), "奥义", this, new float[] { 0, 12 }, 0.2f, 700, 1, "奥义", "击飞", 13, "空中受击2",
                    "击飞", 15, "空中受击1", "击飞", 15, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 0, 10, 5, "水平吸附", 1*this.攻击方向.x, 0.2f, 20, 0.25f, 0, "两次", 2, 7, "斩击",2);
                战斗通用事件.Instance.屏幕抖动("", 2);
                this.播放音效(7);            
            }

            if(触发帧 == 4)
            {
                this.播放音效(3);
            }

            if (触发帧 == 7)
            {
                this.播放音效(8);
            }

            if(触发帧 == 5)
            {
                // 时停 at frame 5 falls between the two 奥义 boxes at frames 3 and 6.
                this.时停(0.4f);
            }

            if (触发帧 == 20)
            {
                // Unlike the other effect calls, the direction argument here is a literal 1 rather
                // than 攻击方向.x.
                this.生成攻击特效(this.技能预制体[2], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y), new Vector2(1, 1), 1, "奥义滤镜", this, this.角色归属);
            }

            if (触发帧 == 15)
            {
                this.播放音效(11);
            }
        }
    }

    /// <summary>
    /// Input is ignored unless 受击状态 is 无. Each combo step needs 普攻可接 and clears it before 攻击转阶段, so
    /// one open window buys one step of 普攻1段→2段→3段→4段. From 一技能 or 二技能 with the window open, the
    /// method jumps straight to 普攻3段 and leaves 普攻可接 true.
    /// </summary>
    public override void 使用普攻()
    {
        if (this.受击状态 == "无")
        {
            // Each branch tests 攻击状态 for an exact value, so at most one branch matches a call.
            if (this.攻击状态 == "普攻3段" && this.普攻可接)
            {
                this.普攻可接 = false;
                this.攻击转阶段("普攻4段", "普攻4段",0);
            }

            else if (this.攻击状态 == "普攻2段" && this.普攻可接)
            {
                this.普攻可接 = false;
                this.攻击转阶段("普攻3段", "普攻3段",0);
            }

            else if (this.攻击状态 == "普攻1段" && this.普攻可接)
            {
                this.普攻可接 = false;
                this.攻击转阶段("普攻2段", "普攻2段",0);

            }

            else if (this.攻击状态 == "无")
            {
                this.普攻可接 = false;
                this.攻击转阶段("普攻1段", "普攻1段",0);
            }

            else if (this.攻击状态 == "二技能" && this.普攻可接)
            {
                this.普攻可接 = true;
                this.攻击转阶段("普攻3段", "普攻3段",0);
            }
            else if (this.攻击状态 == "一技能" && this.普攻可接)
            {
                this.普攻可接 = true;
                this.攻击转阶段("普攻3段", "普攻3段",0);
            }
        }
    }

    /// <summary>
    /// The skill starts only when 受击状态 is 无, 攻击状态 is 无 or 一技能可接 is set, and all three timers are at
    /// or below zero. It then calls 攻击转阶段 and after that 技能冷却 with 10.
    /// </summary>
    public override void 使用一技能()
    {
        if (this.受击状态 == "无")
        {
            if (this.攻击状态 == "无" || this.一技能可接)
            {
                if (this.一技能冷却计时 <= 0 && this.一技能2段可接计时 <= 0 && this.一技能3段可接计时 <= 0)
                {
                    this.攻击转阶段("一技能", "一技能",0);
                    this.技能冷却("一技能", 10);
                }
            }
        }
    }

    public override void 使用二技能()
    {
        if (this.受击状态 == "无")
        {
            if (this.攻击状态 == "无" || this.二技能可接)
            {
                if (this.二技能冷却计时 <= 0)
                {
                    // 技能冷却 with 8 runs before 攻击转阶段 here, and only 二技能冷却计时 gates this skill.
                    this.技能冷却("二技能", 8);
                    this.攻击转阶段("二技能", "二技能", 0);
                }
            }
        }
    }

    public override void 命中回调(string 回调效果, Character 绑定角色, Character 命中目标)
    {

    }

    /// <summary>
    /// These are separate ifs rather than else-ifs, so one call can attempt several moves. Each
    /// later attempt still has to pass the state and cooldown gates inside 使用一技能 and 使用二技能.
    /// </summary>
    public override void 困难人机自定义(人机控制脚本 人机)
    {
        if (人机.人机状态 == "攻击")
        {
            // 奥义 needs at least 4 points, a target 替身冷却计时 of 5 or more and a target that is not
            // 是否无敌, plus one nearly ready skill. For example, 二技能冷却计时 1.5 passes, while 二技能 3
            // together with 一技能 4 fails.
            if (this.当前奥义点数 >= 4 && 人机.锁定目标.替身冷却计时 >= 5 && !人机.锁定目标.是否无敌)
            {
                if (this.二技能冷却计时 <= 2 || this.一技能冷却计时 <= 3)
                {
                    this.使用奥义();
                    显示UI脚本.Instance.敌方表情();
                }
            }

            if (this.一技能冷却计时 <= 0)
            {
                // 一技能 fires when the target's 替身冷却计时 exceeds 12.5, or in any case when 当前奥义点数 is
                // 0.
                if (人机.锁定目标.替身冷却计时 > 12.5f || this.当前奥义点数 == 0)
                {
                    this.使用一技能();
                }
            }

            // 二技能 uses a threshold of 12 on the target's timer, or fewer than 2 points.
            if (this.二技能冷却计时 <= 0 && (人机.锁定目标.替身冷却计时 > 12 || this.当前奥义点数 < 2))
            {
                this.使用二技能();
            }
        }


        else if (人机.人机状态 == "追击")
        {
            // In 追击, 一技能 and 二技能 need a horizontal range of ≤5 and ≤6 and a vertical range of
            // ≤1.5, while 奥义 accepts the wider ≤10 and ≤2.
            if(this.一技能冷却计时 <= 0 && 人机.水平距离判断()<=5 && 人机.竖直距离判断()<=1.5f)
            {
                this.使用一技能();
            }

            if (this.当前奥义点数 >= 4 && this.一技能冷却计时 <= 2 && 人机.锁定目标.替身冷却计时 >= 8 && !人机.锁定目标.是否无敌 && 人机.水平距离判断() <= 10 && 人机.竖直距离判断() <= 2)
            {
                this.使用奥义();
            }
            
            // 普攻 is pressed here only during 普攻2段, so it can advance at most to 普攻3段, and only
            // while 普攻可接 is open.
            if(this.攻击状态 == "普攻2段" && 人机.水平距离判断() <= 6 && 人机.竖直距离判断() <= 1.5f)
            {
                this.使用普攻();
            }

            if (this.二技能冷却计时 <= 0 && 人机.水平距离判断() <= 6 && 人机.竖直距离判断() <= 1.5f)
            {
                this.使用二技能();
            }
        }

        else if (人机.人机状态 == "走位")
        {
            // In 走位 both skills share the ≤5 horizontal and ≤1.5 vertical limits, and 二技能 is tried
            // first.
            if(this.二技能冷却计时 <=0 && 人机.水平距离判断() <= 5 && 人机.竖直距离判断() <= 1.5f)
            {
                this.使用二技能();
            }

            if (this.一技能冷却计时 <= 0 && 人机.水平距离判断() <= 5 && 人机.竖直距离判断() <= 1.5f)
            {
                this.使用一技能();
            }
        }
    }
}
