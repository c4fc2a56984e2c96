/*
 * Drives one playable fighter built on Character. The input methods 使用普攻, 使用一技能, 使用二技能 and 使用奥义
 * choose the next attack stage from the current 攻击状态 and a set of timers. A动画事件 then fires the
 * sounds, dashes, hit boxes, grab boxes and effects for that stage at numbered animation event
 * frames. Update runs the skill-two dash timer, which feeds the energy bar and a +2 move speed
 * bonus; 冲刺是否加速 guards that bonus so it is added once and removed once. 受击事件 turns a hit taken
 * during the dash into the 二技能2段 counter stance, and 抓取回调 records grab hits that later frames of
 * 强化普攻 and 奥义 read to branch. 困难人机自定义 lets the AI call the same input methods under distance and
 * cooldown conditions.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class 黑有马 : Character
{
    protected override void Awake()
    {
        base.Awake();
    }

    protected override void Start()
    {
        base.Start();
        // After base.Start, pushes icon slots 0–2 to the skill buttons and slot 3 to the energy
        // bar, so 技能图标 needs at least four entries; Update also reads slot 4.
        显示UI脚本.Instance.技能图标更新(this, this.角色控制方, this.技能图标[0], this.技能图标[1], this.技能图标[2]);
        显示UI脚本.Instance.能量条图标更新(this, this.角色控制方, this.技能图标[3]);
    }

    public override void 切换上场()
    {
        // Re-sends the same icon set as Start each time 切换上场 runs; the two calls update different
        // widgets, so their order does not matter.
        显示UI脚本.Instance.能量条图标更新(this, this.角色控制方, this.技能图标[3]);
        显示UI脚本.Instance.技能图标更新(this, this.角色控制方, this.技能图标[0], this.技能图标[1], this.技能图标[2]);
    }

    protected override void Update()
    {
        base.Update();
        // The countdown pauses while 是否时停 is set, so time stops freeze the dash window.
        if (this.二技能冲刺计时 > 0f && !this.是否时停)
        {
            this.二技能冲刺计时 -= Time.deltaTime;
            // On expiry the timer is clamped to 0. The speed bonus is removed only if 冲刺是否加速 says
            // it was added, which keeps 移动速度 from dropping by 2 twice. An active 格挡 is also ended.
            if (this.二技能冲刺计时 <= 0f)
            {
                this.二技能冲刺计时 = 0f;
                this.当前能量 = 0f;
                if (this.冲刺是否加速)
                {
                    this.播放音效(15, -1);
                    this.移动速度 -= 2f;
                    this.冲刺是否加速 = false;
                    if (this.是否格挡)
                    {
                        this.格挡解除();
                    }
                }
            }
        }
        // Energy mirrors the remaining dash time every frame: 2.5 s left gives 100, 1.25 s gives
        // 50 and 0 gives 0. This overrides the zeroing done just above.
        this.当前能量 = this.二技能冲刺计时 / 2.5f * 100f;
        // Any 受击状态 other than "无" ends the dash at once, with the same speed and 格挡 cleanup as
        // expiry but without sound 15.
        if (this.受击状态 != "无" && this.二技能冲刺计时 > 0f)
        {
            this.二技能冲刺计时 = 0f;
            this.当前能量 = 0f;
            if (this.冲刺是否加速)
            {
                this.移动速度 -= 2f;
                this.冲刺是否加速 = false;
                if (this.是否格挡)
                {
                    this.格挡解除();
                }
            }
        }
        // The bar shows whichever skill-one follow-up window is open, as a fraction of the 3.5 s
        // set in 使用一技能. Only one window is open at a time, because 使用一技能 clears the stage-2 window
        // when it opens the stage-3 one. Example: 1.75 s left gives 0.5.
        if (this.一技能3段可接计时 > 0f)
        {
            this.一技能黄条值 = this.一技能3段可接计时 / 3.5f;
        }
        else if (this.一技能2段可接计时 > 0f)
        {
            this.一技能黄条值 = this.一技能2段可接计时 / 3.5f;
        }
        else
        {
            this.一技能黄条值 = 0f;
        }
        // While 是否防御成功 is set and 攻击状态 is "防御成功", the first two skill icons are replaced by slots
        // 3 and 4. 图标是否改变 makes the swap and the later restore each run once instead of every
        // frame.
        if (!this.图标是否改变 && this.是否防御成功 && this.攻击状态 == "防御成功")
        {
            显示UI脚本.Instance.技能图标更新(this, this.角色控制方, this.技能图标[3], this.技能图标[4], this.技能图标[2]);
            this.图标是否改变 = true;
        }
        if (this.图标是否改变 && this.攻击状态 != "防御成功")
        {
            显示UI脚本.Instance.技能图标更新(this, this.角色控制方, this.技能图标[0], this.技能图标[1], this.技能图标[2]);
            this.图标是否改变 = false;
        }
    }

    protected override void 默认状态维护()
    {
        // An idle animation is chosen only when no attack, hit, special form or 攻击转阶段保护计时
        // protection is active. While the dash timer runs, "移动（冲锋）" plays whether or not there is
        // input, so both branches check the timer first.
        if (this.攻击状态 == "无" && this.受击状态 == "无" && this.特殊形态 == "暂无" && this.攻击转阶段保护计时 <= 0f)
        {
            if (this.输入方向.x != 0f || this.输入方向.y != 0f)
            {
                if (this.二技能冲刺计时 > 0f)
                {
                    this.角色动画.Play("移动（冲锋）");
                    return;
                }
                this.角色动画.Play("移动");
                return;
            }
            else
            {
                if (this.二技能冲刺计时 > 0f)
                {
                    this.角色动画.Play("移动（冲锋）");
                    return;
                }
                this.角色动画.Play("待机");
            }
        }
    }

    protected override void 霸体更新()
    {
        // Runs after base.霸体更新 and overrides 霸体等级 by current animation; each name belongs to one
        // group. The 奥义/二技能/组合技 group and the 普攻4段3–普攻防反 group only raise the level (to 3 and to
        // 2). The skill-one/普攻4段 group and the 普攻1–3 group set 1 and 0, but only while 是否霸体 is
        // false. "移动（冲锋）" sets exactly 2, which lowers a 3.
        base.霸体更新();
        if (this.霸体等级 < 3 && (this.当前动画名 == "奥义" || this.当前动画名 == "二技能2段" || this.当前动画名 == "一技能组合技" || this.当前动画名 == "二技能1段"))
        {
            this.霸体等级 = 3;
        }
        if (this.霸体等级 != 1 && !this.是否霸体 && (this.当前动画名 == "一技能1段" || this.当前动画名 == "一技能2段" || this.当前动画名 == "一技能3段" || this.当前动画名 == "普攻4段" || this.当前动画名 == "普攻4段2"))
        {
            this.霸体等级 = 1;
        }
        if (this.霸体等级 >= 1 && !this.是否霸体 && (this.当前动画名 == "普攻1段" || this.当前动画名 == "普攻2段" || this.当前动画名 == "普攻3段"))
        {
            this.霸体等级 = 0;
        }
        if (this.霸体等级 < 2 && (this.当前动画名 == "普攻4段3" || this.当前动画名 == "普攻4段4" || this.当前动画名 == "普攻5段" || this.当前动画名 == "普攻防反"))
        {
            this.霸体等级 = 2;
        }
        if (this.霸体等级 != 2 && this.当前动画名 == "移动（冲锋）")
        {
            this.霸体等级 = 2;
        }
    }

    public override void A动画事件(int 触发帧)
    {
        // Dispatches on 当前动画名 first and on 触发帧 second; a matching frame runs its effects and
        // returns, so a frame number has meaning only within its animation. Box and effect X
        // offsets are multiplied by 攻击方向.x so they mirror with facing, and (int)攻击方向.x is passed
        // as the effect direction.
        if (this.当前动画名 == "出场")
        {
            if (触发帧 == 1)
            {
                this.播放音效(29, 30, -1);
                return;
            }
            if (触发帧 == 2)
            {
                this.播放音效(36, -1);
                return;
            }
            if (触发帧 == 3)
            {
                this.播放音效(33, -1);
                return;
            }
        }
        else if (this.当前动画名 == "死亡")
        {
            if (触发帧 == 1)
            {
                this.播放音效(27, -1);
                return;
            }
        }
        else if (this.当前动画名 == "普攻1段")
        {
            if (触发帧 == 1)
            {
                this.播放音效(1, -1);
                this.播放音效(18, -1);
                this.水平冲刺(0.8f, 22f, 20f);
                return;
            }
            if (触发帧 == 2)
            {
                // The box sits 1 unit ahead of 底座位置 and follows it; the long positional argument
                // list must stay in the order 生成攻击框 expects.
                this.生成攻击框(new Vector2(this.底座位置.position.x + 1f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(10f, 1.8f), "普攻1段", this, new float[]
                {
                    0f,
                    6.5f
                }, 0.15f, 120, 0, "普攻", "击飞", 4.5f, "空中受击1", "僵直", 0.6f, "地面受击2", "触地", 0.6f, "地面受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 12f, 6f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 1, 1, "自定义", 0, "暂无", "暂无");
                return;
            }
        }
        else if (this.当前动画名 == "普攻2段")
        {
            if (触发帧 == 1)
            {
                this.水平冲刺(2f, 28f, 20f);
                this.播放音效(2, -1);
                this.播放音效(19, -1);
                return;
            }
            if (触发帧 == 2)
            {
                this.生成攻击框(new Vector2(this.底座位置.position.x + 0.5f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(10.5f, 1.8f), "普攻2段", this, new float[]
                {
                    0f,
                    6f
                }, 0.15f, 140, 0, "普攻", "击飞", 5.5f, "空中受击1", "僵直", 0.6f, "地面受击2", "击飞", 6f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 27f, 6f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 1, 1, "自定义", 0, "暂无", "暂无");
                return;
            }
        }
        else if (this.当前动画名 == "普攻3段")
        {
            if (触发帧 == 1)
            {
                this.水平冲刺(3f, 35f, 15f);
                this.播放音效(20, -1);
                return;
            }
            if (触发帧 == 2)
            {
                this.生成攻击框(new Vector2(this.底座位置.position.x + 0.5f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(12f, 1.8f), "普攻3段", this, new float[]
                {
                    0f,
                    7f
                }, 0.15f, 150, 0, "普攻", "击飞", 10f, "空中受击1", "僵直", 0.7f, "地面受击1", "击飞", 11f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 30f, 5f, "水平吸附", 3.5f * this.攻击方向.x, 0.12f, 40f, 0.1f, 0f, "单次", 2, 2, "自定义", 0, "暂无", "暂无");
                return;
            }
        }
        else if (this.当前动画名 == "普攻4段" || this.当前动画名 == "普攻4段2" || this.当前动画名 == "普攻4段3" || this.当前动画名 == "普攻4段4")
        {
            if (触发帧 == 1)
            {
                this.水平冲刺(2f, 20f, 15f);
                return;
            }
            if (触发帧 == 2)
            {
                this.播放音效(21, -1);
                this.播放音效(34, -1);
                this.生成攻击框(new Vector2(this.底座位置.position.x + 2.6f * this.攻击方向.x, this.底座位置.position.y), "不跟随", new Vector2(15f, 2f), "普攻", this, new float[]
                {
                    0f,
                    8f
                }, 0.15f, 30, 0, "普攻", "浮空", 0.3f, "空中受击1", "僵直", 1f, "地面受击1", "击飞", 3f, "空中受击1", "暂无", 10f, "空中受击1", "", "水平击退", 0, 1, 10f, 5f, "中心吸附", 2.4f * this.攻击方向.x, 0.1f, 25f, 0f, 0f, "暂无", 1, 0, "暂无", 5, "暂无", "暂无");
                return;
            }
            if (触发帧 == 3)
            {
                // Frame 3 adds screen shake 1 and the ground effect from 技能预制体[1] at the base
                // position.
                this.生成攻击框(new Vector2(this.底座位置.position.x + 2.6f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(15f, 2f), "普攻2段", this, new float[]
                {
                    0f,
                    5.5f
                }, 0.15f, 120, 0, "普攻", "击飞", 9f, "空中受击2", "击飞", 9f, "空中受击2", "击飞", 10f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 10f, 15f, "暂无", 0f, 0f, 0f, 0.05f, 0f, "单次", 2, 3, "自定义", 1, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 1);
                this.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + 0f * this.攻击方向.x, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "普攻破土1", "不跟随", this);
                return;
            }
        }
        else if (this.当前动画名 == "普攻5段")
        {
            // The finisher repeats the 普攻4段 events, but its frame-3 box uses larger values (150
            // instead of 120) and its screen shake level is 2 instead of 1.
            if (触发帧 == 1)
            {
                this.播放音效(3, 4, 5, -1);
                this.播放音效(22, -1);
                this.水平冲刺(1f, 15f, 15f);
                return;
            }
            if (触发帧 == 2)
            {
                this.播放音效(21, -1);
                this.生成攻击框(new Vector2(this.底座位置.position.x + 2.6f * this.攻击方向.x, this.底座位置.position.y), "不跟随", new Vector2(15f, 2f), "普攻", this, new float[]
                {
                    0f,
                    8f
                }, 0.15f, 50, 0, "普攻", "浮空", 0.3f, "空中受击1", "僵直", 1f, "地面受击1", "击飞", 3f, "空中受击1", "暂无", 10f, "空中受击1", "", "水平击退", 0, 1, 10f, 5f, "中心吸附", 2.4f * this.攻击方向.x, 0.1f, 25f, 0f, 0f, "暂无", 1, 0, "暂无", 5, "暂无", "暂无");
                this.播放音效(34, -1);
                return;
            }
            if (触发帧 == 3)
            {
                this.生成攻击框(new Vector2(this.底座位置.position.x + 2.6f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(15f, 2f), "普攻2段", this, new float[]
                {
                    0f,
                    6f
                }, 0.2f, 150, 0, "普攻", "击飞", 13f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 10f, 15f, "暂无", 0f, 0f, 0f, 0.3f, 0f, "定格", 1, 4, "自定义", 1, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
                this.播放音效(35, -1);
                this.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + 0f * this.攻击方向.x, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "普攻破土2", "不跟随", this);
                return;
            }
        }
        else if (this.当前动画名 == "强化普攻")
        {
            // 强化普攻 resets 是否普攻抓取命中 at frame 1, so a hit from an earlier use cannot trigger the
            // frame-4 branch.
            if (触发帧 == 1)
            {
                this.是否普攻抓取命中 = false;
                return;
            }
            if (触发帧 == 2)
            {
                this.播放音效(11, 12, -1);
                this.播放音效(23, -1);
                this.定时无敌(0.2f);
                this.水平冲刺(9.5f, 60f, 25f);
                // Frame 2 grants 0.2 s of invincibility and a 9.5 dash while the first grab box is
                // out. This box passes "暂无" as its callback, so only the frame-3 and frame-5 boxes
                // can set 是否普攻抓取命中 through 抓取回调.
                this.生成抓取框(new Vector2(this.底座位置.position.x + 1f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(10f, 2f), "普攻", this, new float[]
                {
                    0f,
                    7f
                }, 0.2f, 100, 2, "二技能", true, "黑有马普攻抓取", "跟随抓取", 0.2f, "抓取受击2", 2f, "黑有马普攻抓取", this.攻击方向.x * 5f, "停止", 2, 1, 1f, 15f, 0f, 0f, "两次", 2, 0, "自定义", 0, "暂无", "暂无", "暂无");
                return;
            }
            if (触发帧 == 3)
            {
                this.生成抓取框(new Vector2(this.底座位置.position.x + 1f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(10f, 2f), "普攻", this, new float[]
                {
                    0f,
                    7f
                }, 0.2f, 150, 2, "二技能", true, "黑有马普攻抓取", "跟随抓取", 0.4f, "抓取受击2", 2f, "黑有马普攻抓取", this.攻击方向.x * 5f, "停止", 2, 1, 1f, 15f, 0f, 0f, "两次", 2, 0, "自定义", 0, "闪白", "暂无", "黑有马普攻抓取命中");
                return;
            }
            if (触发帧 == 4)
            {
                // Only when a frame-3 grab landed does frame 4 re-enter 强化普攻, passing 30 as the
                // third argument instead of 0; on a miss nothing happens at this frame.
                if (this.是否普攻抓取命中)
                {
                    this.攻击转阶段("强化普攻", "强化普攻", 30, false);
                    return;
                }
            }
            else
            {
                if (触发帧 == 5)
                {
                    this.播放音效(20, -1);
                    this.生成抓取框(new Vector2(this.底座位置.position.x + 1f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(10f, 2f), "普攻", this, new float[]
                    {
                        0f,
                        8f
                    }, 0.2f, 150, 2, "二技能", true, "黑有马普攻抓取", "跟随抓取", 1f, "抓取受击2", 2f, "黑有马普攻抓取", this.攻击方向.x * 4f, "停止", 2, 1, 15f, 10f, 0f, 0f, "两次", 2, 2, "自定义", 1, "暂无", "暂无", "黑有马普攻抓取命中");
                    // Frame 5 adds a color inversion through RadialBlur on the main camera, so
                    // that camera must carry a RadialBlur component or GetComponent returns null.
                    Camera.main.GetComponent<RadialBlur>().反色(0.35f);
                    return;
                }
                if (触发帧 == 6)
                {
                    this.播放音效(35, -1);
                    战斗通用事件.Instance.屏幕抖动("", 1);
                    this.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + 0f * this.攻击方向.x, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "普攻破土2", "不跟随", this);
                    this.生成攻击框(new Vector2(this.底座位置.position.x + 0.5f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(10f, 2f), "普攻3段", this, new float[]
                    {
                        0f,
                        6f
                    }, 0.2f, 300, 1, "二技能", "击飞", 13f, "空中受击1", "击飞", 15f, "空中受击1", "暂无", 13f, "空中受击1", "击飞", 15f, "空中受击1", "黑有马普攻抓取", "水平击退", 1, 1, 16f, 8f, "暂无", 0f, 0f, 0f, 0.15f, 0f, "定格", 1, 5, "暂无", 0, "闪白", "暂无");
                    return;
                }
            }
        }
        else if (this.当前动画名 == "普攻防反")
        {
            // 普攻防反 is reached from 二技能2段 through 使用普攻. Frame 1 starts a speed change with 变速启动,
            // which frame 3 undoes with 变速解除, and drops the shield granted by the counter. Frame 2
            // calls 角色翻转 between the two dashes before its hit box.
            if (触发帧 == 1)
            {
                this.播放音效(11, 12, -1);
                this.变速启动(0f, 0.5f * this.移动速度);
                this.水平冲刺(2f, 25f, 15f);
                this.护盾解除();
                return;
            }
            if (触发帧 == 2)
            {
                this.播放音效(21, -1);
                this.角色翻转();
                this.水平冲刺(2.3f, 25f, 25f);
                this.生成攻击框(new Vector2(this.底座位置.position.x + 0f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(12f, 2.5f), "普攻防反", this, new float[]
                {
                    0f,
                    5f
                }, 0.15f, 150, 1, "二技能", "浮空", 2f, "空中受击1", "僵直", 0.8f, "地面受击1", "击飞", 6f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 13f, 6f, "中心吸附", 3f * this.攻击方向.x, 0.15f, 60f, 0.05f, 0f, "单次", 1, 2, "自定义", 0, "暂无", "暂无");
                return;
            }
            if (触发帧 == 3)
            {
                this.播放音效(22, -1);
                this.变速解除();
                this.水平冲刺(3f, 45f, 20f);
                this.生成攻击框(new Vector2(this.底座位置.position.x + 0f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(12f, 2.5f), "普攻防反", this, new float[]
                {
                    0f,
                    7f
                }, 0.15f, 180, 1, "二技能", "浮空", 3f, "空中受击1", "僵直", 0.8f, "地面受击2", "击飞", 6f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 13f, 6f, "中心吸附", 6f * this.攻击方向.x, 0.12f, 50f, 0.1f, 0f, "单次", 1, 2, "自定义", 0, "暂无", "暂无");
                Camera.main.GetComponent<RadialBlur>().径向模糊(3f, 0.35f);
                return;
            }
            if (触发帧 == 4)
            {
                this.播放音效(35, -1);
                战斗通用事件.Instance.屏幕抖动("", 1);
                战斗通用事件.Instance.屏幕抖动("", 2);
                this.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + 0f * this.攻击方向.x, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "普攻破土3", "不跟随", this);
                this.生成攻击框(new Vector2(this.底座位置.position.x + 3f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(17f, 2f), "普攻防反", this, new float[]
                {
                    0f,
                    10f
                }, 0.2f, 250, 1, "二技能", "击飞", 13f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 30f, 9f, "暂无", 0f, 0f, 0f, 0.2f, 0f, "暂无", 1, 5, "自定义", 0, "闪白", "暂无");
                return;
            }
            if (触发帧 == 5)
            {
                this.播放音效(15, -1);
                return;
            }
        }
        else if (this.当前动画名 == "一技能1段")
        {
            if (触发帧 == 1)
            {
                this.播放音效(6, -1);
                this.播放音效(18, -1);
                return;
            }
            if (触发帧 == 2)
            {
                this.播放音效(32, -1);
                // Each skill-one stage spawns its effect from 技能预制体[0] 2 units ahead on its last
                // frame; the effect name string tells the stages apart.
                this.生成攻击特效(this.技能预制体[0], new Vector2(this.底座位置.position.x + 2f * this.攻击方向.x, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "一技能特效1", this, this.角色归属, "暂无", 0);
                return;
            }
        }
        else if (this.当前动画名 == "一技能2段")
        {
            if (触发帧 == 1)
            {
                this.播放音效(7, -1);
                this.播放音效(19, -1);
                return;
            }
            if (触发帧 == 2)
            {
                // Stage 2 dashes with −30, the only negative dash speed among these stages.
                this.水平冲刺(3f, -30f, 20f);
                return;
            }
            if (触发帧 == 3)
            {
                this.播放音效(32, -1);
                this.生成攻击特效(this.技能预制体[0], new Vector2(this.底座位置.position.x + 2f * this.攻击方向.x, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "一技能特效2", this, this.角色归属, "暂无", 0);
                return;
            }
        }
        else if (this.当前动画名 == "一技能3段")
        {
            if (触发帧 == 1)
            {
                this.播放音效(8, -1);
                this.播放音效(20, -1);
                this.水平冲刺(3f, 25f, 20f);
                return;
            }
            if (触发帧 == 2)
            {
                this.播放音效(32, -1);
                this.生成攻击特效(this.技能预制体[0], new Vector2(this.底座位置.position.x + 2f * this.攻击方向.x, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "一技能特效3", this, this.角色归属, "暂无", 0);
                return;
            }
        }
        else if (this.当前动画名 == "一技能组合技")
        {
            if (触发帧 == 1)
            {
                // Frame 1 calls 时停(0.4, 0.3) and centers a close-up 2 units above this character.
                this.播放音效(16, 17, -1);
                this.时停(0.4f, 0.3f);
                战斗通用事件.Instance.镜头特写(new Vector2(this.底座位置.position.x, this.底座位置.position.y + 2f), 60f, 1f, 0.75f, 30f);
                return;
            }
            if (触发帧 == 2)
            {
                this.播放音效(31, -1);
                return;
            }
            if (触发帧 == 3)
            {
                // 追踪最近敌方 can return null; then no effect spawns and the camera stays where frame 1
                // put it.
                Character character = this.追踪最近敌方();
                if (character != null)
                {
                    this.生成攻击特效(this.技能预制体[0], new Vector2(character.底座位置.position.x, character.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "一技能组合技", this, this.角色归属, "暂无", 0);
                    战斗通用事件.Instance.镜头特写(new Vector2(character.底座位置.position.x, character.底座位置.position.y + 3f), 60f, 1f, 0.8f, 30f);
                    return;
                }
            }
            else if (触发帧 == 4)
            {
                this.护盾解除();
                this.播放音效(15, -1);
                return;
            }
        }
        else if (this.当前动画名 == "二技能2段")
        {
            // 二技能2段 does work only on frame 2, which removes the shield that 受击事件 grants for the
            // counter.
            if (触发帧 != 1 && 触发帧 == 2)
            {
                this.播放音效(15, -1);
                this.护盾解除();
                return;
            }
        }
        else if (this.当前动画名 == "奥义")
        {
            if (触发帧 == 1)
            {
                // Frame 1 clears 是否奥义抓取命中, so only grab boxes from this use count; the frame-3 and
                // frame-4 boxes carry the "有马奥义抓取命中" callback that sets it.
                this.时停(0.6f);
                this.护盾解除();
                this.播放音效(28, -1);
                this.播放音效(24, -1);
                战斗通用事件.Instance.镜头特写(new Vector2(this.角色位置.position.x + 0f * this.攻击方向.x, this.角色位置.position.y + 4f), 20f, 0.4f, 0.9f, 10f);
                this.是否奥义抓取命中 = false;
                return;
            }
            if (触发帧 == 2)
            {
                this.播放音效(1, 2, -1);
                this.水平冲刺(10f, 50f, 25f);
                Camera.main.GetComponent<RadialBlur>().径向模糊(3f, 0.3f);
                this.生成抓取框(new Vector2(this.底座位置.position.x + 0f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(12f, 4f), "奥义", this, new float[]
                {
                    0f,
                    7f
                }, 0.4f, 300, 2, "奥义", true, "黑有马奥义抓取", "跟随抓取", 0.2f, "抓取受击2", 4f, "黑有马组合技能抓取", this.攻击方向.x * -1f, "停止", 2, 1, 1f, 15f, 0f, 0f, "单次", 2, 4, "自定义", 0, "闪白", "暂无", "暂无");
                return;
            }
            if (触发帧 == 3)
            {
                this.播放音效(34, -1);
                this.播放音效(35, -1);
                this.生成抓取框(new Vector2(this.底座位置.position.x + 2f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(12f, 4f), "奥义", this, new float[]
                {
                    0f,
                    9f
                }, 0.2f, 100, 2, "奥义", true, "黑有马奥义抓取", "跟随抓取", 0.2f, "抓取受击2", 4f, "黑有马奥义抓取", this.攻击方向.x * 3f, "停止", 2, 1, 1f, 15f, 0f, 0f, "暂无", 2, 2, "自定义", 1, "暂无", "暂无", "有马奥义抓取命中");
                return;
            }
            if (触发帧 == 4)
            {
                Camera.main.GetComponent<RadialBlur>().反色(0.5f);
                战斗通用事件.Instance.镜头特写(new Vector2(this.角色位置.position.x + 5f * this.攻击方向.x, this.角色位置.position.y + 4f), 20f, 0.6f, 0.8f, 10f);
                战斗通用事件.Instance.屏幕抖动("", 2);
                this.生成抓取框(new Vector2(this.底座位置.position.x + 3f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(15f, 4f), "奥义", this, new float[]
                {
                    0f,
                    9f
                }, 0.2f, 300, 2, "奥义", true, "黑有马奥义抓取", "固定抓取", 3f, "抓取受击2", 4f, "黑有马奥义抓取", this.攻击方向.x * 3f, "停止", 2, 1, 1f, 15f, 0f, 0f, "定格", 2, 5, "自定义", 0, "闪白", "暂无", "有马奥义抓取命中");
                return;
            }
            // Frame 5 picks the 定时消失 duration from the grab result: 6.5 after a hit, 0.5 after a
            // miss.
            if (触发帧 == 5)
            {
                if (this.是否奥义抓取命中)
                {
                    this.定时消失(6.5f);
                    return;
                }
                this.定时消失(0.5f);
                return;
            }
            else if (触发帧 == 6)
            {
                // On a hit, frame 6 spawns the finishing effect 8 units ahead. On a miss it calls
                // 水平瞬移(12) and re-enters 奥义 with 245 as the third argument, so the hit and miss
                // paths split here.
                if (this.是否奥义抓取命中)
                {
                    this.生成攻击特效(this.技能预制体[0], new Vector2(this.底座位置.position.x + 8f * this.攻击方向.x, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "黑有马奥义特效", this, this.角色归属, "暂无", 0);
                    return;
                }
                this.水平瞬移(12f);
                this.攻击转阶段("奥义", "奥义", 245, false);
                return;
            }
            else if (触发帧 == 7)
            {
                // Frame 7 plays sound 25 or 37 depending on the same flag, and calls 镜头恢复 in both
                // cases after the close-ups from frames 1 and 4.
                if (this.是否奥义抓取命中)
                {
                    this.播放音效(25, -1);
                }
                else
                {
                    this.播放音效(37, -1);
                }
                战斗通用事件.Instance.镜头恢复();
            }
        }
    }

    public override void 使用普攻()
    {
        // Acts only when 受击状态 is "无". Each combo step needs 普攻可接 and clears it, so one press
        // advances at most one stage.
        if (this.受击状态 == "无")
        {
            // Attacking while idle with dash time left starts 强化普攻 instead of 普攻1段.
            if (this.攻击状态 == "无" && this.二技能冲刺计时 > 0f)
            {
                this.普攻可接 = false;
                this.攻击转阶段("强化普攻", "强化普攻", 0);
                // Leaves 0.1 s on the dash timer instead of zeroing it, so Update expires it on a
                // later frame and runs the usual cleanup there: sound 15, energy 0, speed −2 and
                // the end of 格挡.
                this.二技能冲刺计时 = 0.1f;
                this.技能冷却("二技能", 12f);
                return;
            }
            if (this.攻击状态 == "无")
            {
                this.普攻可接 = false;
                this.攻击转阶段("普攻1段", "普攻1段", 0);
                return;
            }
            if (this.攻击状态 == "普攻1段" && this.普攻可接)
            {
                this.普攻可接 = false;
                this.攻击转阶段("普攻2段", "普攻2段", 0);
                return;
            }
            if (this.攻击状态 == "普攻2段" && this.普攻可接)
            {
                this.普攻可接 = false;
                this.攻击转阶段("普攻3段", "普攻3段", 0);
                return;
            }
            if (this.攻击状态 == "普攻3段" && this.普攻可接)
            {
                this.普攻可接 = false;
                this.攻击转阶段("普攻4段", "普攻4段", 0);
                this.普攻循环次数 = 0;
                return;
            }
            // Stages 普攻4段 through 普攻4段4 each loop. Entering 普攻4段 sets 普攻循环次数 to 0, and each later
            // press adds 1; below 2 the same stage replays, and at 2 the next stage starts and the
            // count resets. Trace: 3段→4段 (count 0), press → 1 and replay 4段, press → 2 and start
            // 4段2 with count 0.
            if (this.攻击状态 == "普攻4段" && this.普攻可接)
            {
                this.普攻可接 = false;
                this.普攻循环次数++;
                if (this.普攻循环次数 >= 2)
                {
                    this.攻击转阶段("普攻4段2", "普攻4段2", 0, false);
                    this.普攻循环次数 = 0;
                    return;
                }
                this.攻击转阶段("普攻4段", "普攻4段", 2, true);
                return;
            }
            else if (this.攻击状态 == "普攻4段2" && this.普攻可接)
            {
                this.普攻可接 = false;
                this.普攻循环次数++;
                if (this.普攻循环次数 >= 2)
                {
                    this.攻击转阶段("普攻4段3", "普攻4段3", 0, false);
                    this.普攻循环次数 = 0;
                    // Entering or replaying 普攻4段3 or 普攻4段4 also sets a camera close-up 4 units
                    // ahead with 镜头特写.
                    战斗通用事件.Instance.镜头特写(new Vector2(this.角色位置.position.x + 4f * this.攻击方向.x, this.角色位置.position.y + 3.5f), 30f, 0.4f, 0.9f, 20f);
                    return;
                }
                this.攻击转阶段("普攻4段2", "普攻4段2", 0, false);
                return;
            }
            else if (this.攻击状态 == "普攻4段3" && this.普攻可接)
            {
                this.普攻可接 = false;
                this.普攻循环次数++;
                if (this.普攻循环次数 >= 2)
                {
                    this.攻击转阶段("普攻4段4", "普攻4段4", 0, false);
                    this.普攻循环次数 = 0;
                    战斗通用事件.Instance.镜头特写(new Vector2(this.角色位置.position.x + 4f * this.攻击方向.x, this.角色位置.position.y + 2.5f), 30f, 0.4f, 0.75f, 20f);
                    return;
                }
                this.攻击转阶段("普攻4段3", "普攻4段3", 0, false);
                战斗通用事件.Instance.镜头特写(new Vector2(this.角色位置.position.x + 4f * this.攻击方向.x, this.角色位置.position.y + 3.5f), 30f, 0.4f, 0.9f, 20f);
                return;
            }
            else if (this.攻击状态 == "普攻4段4" && this.普攻可接)
            {
                this.普攻可接 = false;
                this.普攻循环次数++;
                if (this.普攻循环次数 >= 2)
                {
                    // The fourth loop ends in 普攻5段, the finisher whose events are handled in
                    // A动画事件.
                    this.攻击转阶段("普攻5段", "普攻5段", 0, false);
                    return;
                }
                this.攻击转阶段("普攻4段4", "普攻4段4", 0, false);
                战斗通用事件.Instance.镜头特写(new Vector2(this.角色位置.position.x + 4f * this.攻击方向.x, this.角色位置.position.y + 2.5f), 30f, 0.4f, 0.75f, 20f);
                return;
            }
            else
            {
                // When 普攻可接 opens during a skill-one stage, the attack input cancels into 普攻3段 and
                // skips the first two stages.
                if ((this.攻击状态 == "一技能1段" || this.攻击状态 == "一技能2段" || this.攻击状态 == "一技能3段") && this.普攻可接)
                {
                    this.普攻可接 = false;
                    this.攻击转阶段("普攻3段", "普攻3段", 0);
                    return;
                }
                // From the 二技能2段 counter stance, the attack input spends 组合技可接 on 普攻防反 and calls
                // 技能冷却 for 二技能 with 10.
                if (this.攻击状态 == "二技能2段" && this.组合技可接)
                {
                    this.组合技可接 = false;
                    this.攻击转阶段("普攻防反", "普攻防反", 0);
                    this.技能冷却("二技能", 10f);
                }
            }
        }
    }

    public override void 使用一技能()
    {
        // Skill one is a three-stage chain held by two windows. Stage 1 needs the cooldown ready
        // and both windows closed, then opens the stage-2 window. Stage 2 needs that window rather
        // than the cooldown, and swaps it for the stage-3 window. Stage 3 consumes its window.
        // Each stage re-applies the cooldown, and if the speed bonus is on, ends the dash and
        // removes the bonus.
        if (this.受击状态 == "无" && (this.攻击状态 == "无" || this.一技能可接) && this.一技能冷却计时 <= 0f && this.一技能2段可接计时 <= 0f && this.一技能3段可接计时 <= 0f)
        {
            this.攻击转阶段("一技能1段", "一技能1段", 0);
            this.技能冷却("一技能", 13.5f);
            this.一技能2段可接计时 = 3.5f;
            if (this.冲刺是否加速)
            {
                this.二技能冲刺计时 = 0f;
                this.移动速度 -= 2f;
                this.冲刺是否加速 = false;
                this.格挡解除();
                return;
            }
        }
        else if (this.受击状态 == "无" && (this.攻击状态 == "无" || this.一技能可接) && this.一技能2段可接计时 > 0f)
        {
            this.技能冷却("一技能", 13.5f);
            this.一技能2段可接计时 = 0f;
            this.一技能3段可接计时 = 3.5f;
            this.攻击转阶段("一技能2段", "一技能2段", 0);
            if (this.冲刺是否加速)
            {
                this.二技能冲刺计时 = 0f;
                this.移动速度 -= 2f;
                this.冲刺是否加速 = false;
                this.格挡解除();
                return;
            }
        }
        else if (this.受击状态 == "无" && (this.攻击状态 == "无" || this.一技能可接) && this.一技能3段可接计时 > 0f)
        {
            this.技能冷却("一技能", 12f);
            this.一技能3段可接计时 = 0f;
            this.攻击转阶段("一技能3段", "一技能3段", 0);
            if (this.冲刺是否加速)
            {
                this.二技能冲刺计时 = 0f;
                this.移动速度 -= 2f;
                this.冲刺是否加速 = false;
                this.格挡解除();
                return;
            }
        }
        else if (this.受击状态 == "无" && this.攻击状态 == "二技能2段" && this.组合技可接 && (this.一技能冷却计时 <= 0f || this.一技能2段可接计时 > 0f || this.一技能3段可接计时 > 0f))
        {
            this.组合技可接 = false;
            this.技能冷却("一技能", 12f);
            this.一技能2段可接计时 = 0f;
            this.一技能3段可接计时 = 0f;
            this.攻击转阶段("一技能组合技", "一技能组合技", 0);
        }
    }

    public override void 使用二技能()
    {
        // There are two entry modes at the same cost. With directional input while idle, only the
        // dash starts and no attack stage is set; otherwise 二技能1段 starts along with it. Both clear
        // 是否防御成功, so the next hit during this dash can trigger the counter in 受击事件.
        if (this.受击状态 == "无" && (this.攻击状态 == "无" || this.二技能可接) && this.二技能冷却计时 <= 0f)
        {
            if (this.输入方向 != Vector2.zero && this.攻击状态 == "无")
            {
                this.是否防御成功 = false;
                this.技能冷却("二技能", 12f);
                this.有马加速();
                this.播放音效(9, 10, -1);
                this.播放音效(26, -1);
                this.播放音效(38, -1);
                this.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + 0f * this.攻击方向.x, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "冲刺炸气", "不跟随", this);
                return;
            }
            this.是否防御成功 = false;
            this.攻击转阶段("二技能1段", "二技能1段", 0);
            this.技能冷却("二技能", 12f);
            this.有马加速();
            this.播放音效(9, 10, -1);
            this.播放音效(26, -1);
            this.播放音效(38, -1);
            this.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + 0f * this.攻击方向.x, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "冲刺炸气", "不跟随", this);
        }
    }

    /// <summary>
    /// Starts the dash: 2.5 s on the timer (energy 100 in Update), a 格挡 call, and +2 移动速度 only when
    /// no bonus is already applied. A repeated call therefore refreshes the time but never stacks
    /// the speed. It calls 技能冷却 with 10 after its callers have called it with 12.
    /// </summary>
    public void 有马加速()
    {
        this.技能冷却("二技能", 10f);
        this.二技能冲刺计时 = 2.5f;
        this.格挡(3f, 3, 2f);
        if (!this.冲刺是否加速)
        {
            this.移动速度 += 2f;
            this.冲刺是否加速 = true;
        }
    }

    public override void 使用奥义()
    {
        // Needs 4 奥义 points, no hit state, no 时停, and an idle or cancelable attack state. It
        // spends all points, calls 落地, forces 霸体等级 to 3, and ends an active dash so the speed
        // bonus does not carry into the ultimate.
        if (this.当前奥义点数 >= 4 && this.受击状态 == "无" && (this.攻击状态 == "无" || this.奥义可接) && !this.是否时停)
        {
            this.攻击转阶段("奥义", "奥义", 0);
            this.当前奥义点数 = 0;
            this.落地();
            this.霸体等级 = 3;
            if (this.冲刺是否加速)
            {
                this.二技能冲刺计时 = 0f;
                this.移动速度 -= 2f;
                this.冲刺是否加速 = false;
                this.格挡解除();
            }
        }
    }

    public override void 受击事件()
    {
        // While in 二技能2段 with a shield, a hit replays that stage (passing 2) at most twice per
        // counter, counted in 二技能格挡次数 from 0. Trace: the counter sets the count to 0; the first
        // hit makes it 1 and the second 2; a third hit only plays sound 14.
        if (this.攻击状态 == "二技能2段" && this.是否护盾 && this.受击状态 == "无")
        {
            this.播放音效(14, -1);
            if (this.组合技可接 && this.二技能格挡次数 < 2)
            {
                this.组合技可接 = false;
                this.攻击转阶段("二技能2段", "二技能2段", 2, false);
                this.二技能格挡次数++;
                return;
            }
        }
        else if (this.受击状态 == "无" && this.二技能冲刺计时 > 0f && !this.是否防御成功)
        {
            this.播放音效(13, -1);
            this.护盾(0.5f);
            this.格挡解除();
            this.是否防御成功 = true;
            this.攻击转阶段("二技能2段", "二技能2段", 0, false);
            this.二技能格挡次数 = 0;
            this.一技能冷却计时 -= 3f;
            this.二技能冲刺计时 = 0f;
            this.当前能量 = 0f;
            this.格挡解除();
            if (this.冲刺是否加速)
            {
                this.移动速度 -= 2f;
                this.冲刺是否加速 = false;
                return;
            }
        }
        else if (this.受击状态 == "无" && this.攻击状态 == "普攻防反")
        {
            this.播放音效(14, -1);
        }
    }

    public override void 命中回调(string 回调效果, Character 绑定角色, Character 命中目标)
    {
    }

    /// <summary>
    /// Each grab flag is set on its first matching callback; repeats and other strings are ignored.
    /// The flags are reset at frame 1 of 奥义 and 强化普攻 and read on their later frames.
    /// </summary>
    public override void 抓取回调(string 回调效果, Character 绑定角色, Character 命中目标)
    {
        if (回调效果 == "有马奥义抓取命中" && !this.是否奥义抓取命中)
        {
            this.是否奥义抓取命中 = true;
            return;
        }
        if (回调效果 == "黑有马普攻抓取命中" && !this.是否普攻抓取命中)
        {
            this.是否普攻抓取命中 = true;
        }
    }

    public override void 困难人机自定义(人机控制脚本 人机)
    {
        // Each AI state runs its checks in order within one call, so several input methods may
        // fire in one pass. Each input method re-checks its own guards, so a call whose conditions
        // fail changes nothing.
        if (人机.人机状态 == "攻击")
        {
            // In the attack state, the ultimate is used only when skill one is within 6 s of ready
            // and the target's 替身冷却计时 is at least 8.
            if (this.当前奥义点数 >= 4 && this.一技能冷却计时 <= 6f && 人机.锁定目标.替身冷却计时 >= 8f)
            {
                this.使用奥义();
            }
            if (this.一技能冷却计时 <= 0f && (人机.锁定目标.替身冷却计时 > 12.5f || this.当前奥义点数 <= 1))
            {
                this.使用一技能();
            }
            if (this.攻击状态 == "无" && this.二技能冲刺计时 > 0f)
            {
                this.使用普攻();
            }
            // These two checks spend 组合技可接 from the counter stance on the skill-one combo when
            // possible, and otherwise on 普攻防反. If the first succeeds, 组合技可接 is already cleared, so
            // the second does nothing.
            if (this.攻击状态 == "二技能2段" && this.组合技可接 && (this.一技能冷却计时 <= 0f || this.一技能2段可接计时 > 0f || this.一技能3段可接计时 > 0f))
            {
                this.使用一技能();
            }
            if (this.攻击状态 == "二技能2段" && this.组合技可接)
            {
                this.使用普攻();
                return;
            }
        }
        else if (人机.人机状态 == "追击")
        {
            // The chase state gates each input by the distances from 水平距离判断 and 竖直距离判断.
            if (this.当前奥义点数 >= 4 && this.一技能冷却计时 <= 6f && 人机.锁定目标.替身冷却计时 >= 8f && !人机.锁定目标.是否无敌 && 人机.水平距离判断() <= 18f && 人机.竖直距离判断() <= 2f)
            {
                this.使用奥义();
            }
            if ((this.一技能冷却计时 <= 0f || this.一技能2段可接计时 > 0f || this.一技能3段可接计时 > 0f) && 人机.水平距离判断() <= 20f && 人机.竖直距离判断() <= 1.6f)
            {
                this.使用一技能();
            }
            if (this.攻击状态 == "无" && this.二技能冲刺计时 > 0f && 人机.水平距离判断() <= 17f && 人机.竖直距离判断() <= 1.2f)
            {
                this.使用普攻();
            }
            // Skill two is used only while skill one is on cooldown with no window open, so the
            // two skills do not compete for the same opening.
            if (!(this.一技能冷却计时 <= 0f) && this.一技能2段可接计时 <= 0f && this.一技能3段可接计时 <= 0f && this.二技能冷却计时 <= 0f && 人机.水平距离判断() <= 16f && 人机.竖直距离判断() <= 2f)
            {
                this.使用二技能();
            }
            if (this.攻击状态 == "二技能2段" && this.组合技可接 && (this.一技能冷却计时 <= 0f || this.一技能2段可接计时 > 0f || this.一技能3段可接计时 > 0f))
            {
                this.使用一技能();
            }
            if (this.攻击状态 == "二技能2段" && this.组合技可接 && 人机.水平距离判断() <= 18f && 人机.竖直距离判断() <= 2.2f)
            {
                this.使用普攻();
            }
            // Combo steps are pushed only within 10 units (普攻2段) or 8 units (later stages)
            // horizontally, so the chain stops when the target is farther away.
            if (this.攻击状态 == "普攻2段" && 人机.水平距离判断() <= 10f && 人机.竖直距离判断() <= 1.5f)
            {
                this.使用普攻();
            }
            if ((this.攻击状态 == "普攻3段" || this.攻击状态 == "普攻4段" || this.攻击状态 == "普攻4段2" || this.攻击状态 == "普攻4段3" || this.攻击状态 == "普攻4段4") && 人机.水平距离判断() <= 8f && 人机.竖直距离判断() <= 1.5f)
            {
                this.使用普攻();
                return;
            }
        }
        else if (人机.人机状态 == "走位")
        {
            // Dashes when skill two is ready and either the target is within 12/2 in an attack
            // state other than "无" or "替身", or 是否躲避通灵 is set. && binds before ||, and the explicit
            // parentheses keep the cooldown check on both alternatives.
            if (this.二技能冷却计时 <= 0f && (人机.水平距离判断() <= 12f && 人机.竖直距离判断() <= 2f && (人机.锁定目标.攻击状态 != "无" && 人机.锁定目标.攻击状态 != "替身") || 人机.是否躲避通灵))
            {
                this.使用二技能();
            }
            if (this.攻击状态 == "二技能2段" && this.组合技可接 && (this.一技能冷却计时 <= 0f || this.一技能2段可接计时 > 0f || this.一技能3段可接计时 > 0f))
            {
                this.使用一技能();
            }
            if (this.攻击状态 == "二技能2段" && this.组合技可接 && 人机.水平距离判断() <= 12f && 人机.竖直距离判断() <= 2f)
            {
                this.使用普攻();
            }
            // The enhanced attack from the dash is used only against a close target that is
            // attacking and not 是否无敌.
            if (this.攻击状态 == "无" && this.二技能冲刺计时 > 0f && 人机.水平距离判断() <= 6f && 人机.竖直距离判断() <= 1.5f && 人机.锁定目标.攻击状态 != "无" && 人机.锁定目标.攻击状态 != "替身" && !人机.锁定目标.是否无敌)
            {
                this.使用普攻();
            }
            if ((this.攻击状态 == "普攻4段3" || this.攻击状态 == "普攻4段4") && 人机.水平距离判断() <= 6f && 人机.竖直距离判断() <= 1.5f)
            {
                this.使用普攻();
            }
        }
    }

    /// <summary>
    /// Set by the counter in 受击事件 and cleared by 使用二技能; it allows one counter per dash and is one
    /// of the two conditions for the icon swap in Update.
    /// </summary>
    public bool 是否防御成功;

    /// <summary>
    /// True while Update has the skill icons swapped; it limits the swap and the restore to one UI
    /// call each.
    /// </summary>
    public bool 图标是否改变;

    /// <summary>
    /// Grab result of the current 奥义: reset at frame 1, set by 抓取回调, read at frames 5 to 7.
    /// </summary>
    public bool 是否奥义抓取命中;

    /// <summary>
    /// Grab result of the current 强化普攻: reset at frame 1, set by 抓取回调, read at frame 4.
    /// </summary>
    public bool 是否普攻抓取命中;

    /// <summary>
    /// True while the +2 移动速度 from 有马加速 is applied; every path that removes the bonus checks and
    /// clears this flag.
    /// </summary>
    public bool 冲刺是否加速;

    /// <summary>
    /// Presses counted within one 普攻4 loop stage; reaching 2 advances to the next stage.
    /// </summary>
    private int 普攻循环次数;

    /// <summary>
    /// Extra hits absorbed in the current 二技能2段 counter stance; reset to 0 when the counter starts
    /// and capped at 2.
    /// </summary>
    private int 二技能格挡次数;

    /// <summary>
    /// Remaining dash time in seconds, set to 2.5 in 有马加速 and counted down to 0 in Update. Any
    /// positive value marks the dash as active for input, animation and 受击事件.
    /// </summary>
    private float 二技能冲刺计时;
}
