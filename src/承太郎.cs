/*
 * Drives one playable character on top of the shared Character base: Unity calls Start and Update,
 * input or the AI in 困难人机自定义 calls the 使用… methods, and these start an animation through 攻击转阶段.
 * That animation's events come back into A动画事件, which spawns hitboxes, effects and the single 白金
 * object. The strings 攻击状态, 受击状态 and 特殊形态 decide which branch each input takes. 当前能量 fills over
 * time and on tagged hits until it unlocks 子技能一, which sets 特殊形态 to "强化普攻" and then drains the
 * energy back to zero. 奥义 opens a five-second 是否启动时停 phase, closed by the 时停结束 coroutine, in which
 * both skills use their 时停 variants, and 角色死亡 can start a revive whose success is rolled inside
 * A动画事件.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class 承太郎 : Character
{
    /// <summary>
    /// Set true only by 奥义 frame 0. Cleared by the 时停结束 coroutine or by 复活成功 frame 0. While true,
    /// Update drains skill cooldowns at half speed and pauses energy changes, and 使用一技能/使用二技能 pick
    /// their 时停 animations.
    /// </summary>
    public bool 是否启动时停;
    /// <summary>
    /// Holds at most one spawned 白金 effect. Every event branch first checks it for null and reuses
    /// the live object rather than spawning a second one. Update destroys it when the enhanced form
    /// runs out and its script reports an idle clip, and it is also destroyed on death.
    /// </summary>
    public GameObject 白金;
    /// <summary>
    /// 气焰 is shown while 特殊形态 is "强化普攻". 气焰2 is shown only during the 奥义 time-stop phase, and 时停结束
    /// swaps back to 气焰 if the enhanced form is still active.
    /// </summary>
    public GameObject 气焰;
    public GameObject 气焰2;
    /// <summary>
    /// Read by 二技能2段 and 使用二技能 to choose the 长按2段 follow-up. Both clear it when they use it, and
    /// 二技能1段 frame 1 resets it to false.
    /// </summary>
    public bool 承太郎二技能一段长按抓取是否命中;
    /// <summary>
    /// Remaining revives. 角色死亡 revives only while this is at least 1 and decrements it on each
    /// revive.
    /// </summary>
    public int 承太郎复活次数;
    /// <summary>
    /// Revive input window in seconds, set to 1.4 by 角色死亡 and by the 起搏器 re-press. Update counts it
    /// down and shows it as a 0–1 fraction on 普攻黄条值.
    /// </summary>
    public float 复活普攻计时;
    /// <summary>
    /// Success chance in percent for the current revive attempt. 角色死亡 resets it to 0 and each 白金起搏器
    /// frame-1 event adds 25.
    /// </summary>
    int 复活成功率;
    public Sprite 备用彩蛋奥义图;

    protected override void Awake()
    {
        base.Awake();

    }
    protected override void Start()
    {
        base.Start();
        // Both aura objects start hidden. Update and the 奥义 event turn them on later.
        气焰.SetActive(false);
        气焰2.SetActive(false);

        显示UI脚本.Instance.技能图标更新(this, 角色控制方, 技能图标[0], 技能图标[2], 技能图标[4]);
        显示UI脚本.Instance.替身图标更新(this, 角色控制方, 技能图标[5]);
        显示UI脚本.Instance.能量条图标更新(this, 角色控制方, 技能图标[6]);
        // Every match starts at 50 energy, whatever 总能量 is.
        当前能量 = 50;
        // Checks the parent name of the nearest enemy. When it matches, a coin flip
        // (Random.Range(0, 2) on ints returns 0 or 1) may swap in 备用彩蛋奥义图, and the special
        // entrance clip plays instead of the normal one.
        if (追踪最近敌方().transform.parent.name == "迪奥(Clone)")
        {
            if (Random.Range(0, 2) == 1)
            {
                彩蛋图信息[0].奥义图图片 = 备用彩蛋奥义图;
            }
            攻击转阶段("彩蛋出场", "彩蛋出场", 0);
        }

       



    }
    /// <summary>
    /// Re-sends the same skill, stand and energy icons as Start when this character is switched in,
    /// because the UI slots are shared with whoever was on the field before.
    /// </summary>
    public override void 切换上场()
    {
        显示UI脚本.Instance.技能图标更新(this, 角色控制方, 技能图标[0], 技能图标[2], 技能图标[4]);
        显示UI脚本.Instance.能量条图标更新(this, 角色控制方, 技能图标[6]);
        显示UI脚本.Instance.替身图标更新(this, 角色控制方, 技能图标[5]);
    }

    protected override void Update()
    {
        base.Update();
        // Runs only during the 奥义 phase. Each skill cooldown drops by half a second per second
        // here and clears its hit flag once it reaches zero. Example: 3 left at delta 0.02 becomes
        // 2.99.
        if (是否启动时停 == true)
        {
            显示UI脚本.Instance.冷却UI更新(角色归属);
            if (一技能冷却计时 > 0)
            {
                一技能冷却计时 -= Time.deltaTime * 0.5f;
                if (一技能冷却计时 <= 0)
                {
                    一技能冷却计时 = 0;
                    一技能命中 = false;
                }

            }
            if (二技能冷却计时 > 0)
            {
                二技能冷却计时 -= Time.deltaTime * 0.5f;
                if (二技能冷却计时 <= 0)
                {
                    二技能冷却计时 = 0;
                    二技能命中 = false;
                }

            }
        }
        // The revive bar is the remaining window over its 1.4 s start. Example: 0.7 s left shows
        // 0.5.
        if (复活普攻计时 > 0)
        {
            复活普攻计时 -= Time.deltaTime;
            普攻黄条值 = 复活普攻计时 / 1.4f;
        }
        else
        {
            奥义黄条值 = 0;
        }
        // The second-stage window starts at 3.5 in 使用二技能, so this bar begins at 3.5 / 4 = 0.875
        // rather than full.
        if (二技能2段可接计时 > 0)
        {
            二技能黄条值 = 二技能2段可接计时 / 4f;
        }
        else
        {
            二技能黄条值 = 0;
        }
        #region 能量数值变动
        // Passive regen of 2.5 per second, only outside the time-stop phase and the enhanced form.
        // Example: a gap of 50 takes 20 seconds to fill.
        if (当前能量 < 总能量 && 是否启动时停 == false && 特殊形态 != "强化普攻")
        {
            当前能量 += Time.deltaTime * 2.5f;
        }
        // Clamps energy to 总能量. The 子技能一可接 flag makes the enable-icon call happen once per fill
        // rather than every frame. 使用子技能一 is what clears the flag again.
        if (当前能量 >= 总能量)
        {
            当前能量 = 总能量;
            if (子技能一可接 == false)
            {
                子技能一可接 = true;
                显示UI脚本.Instance.子技能一启用(this, 角色控制方, 技能图标[7]);
            }
        }
        // Runs every frame while energy is below full, so the sub-skill icon stays off while the
        // enhanced form drains it.
        if (当前能量 < 总能量)
        {
            显示UI脚本.Instance.子技能关闭(this, 角色控制方, 1);
        }
        #region 强化普攻形态
        // While enhanced, energy drains at 6 per second when idle and 10 while attacking, and the
        // drain pauses during the time-stop phase. Example: 97 energy idle lasts about 16 seconds.
        // At zero the form ends and the aura hides.
        if (特殊形态 == "强化普攻")
        {
            气焰.SetActive(true);
            if (当前能量 > 0)
            {

                if (是否启动时停 == false)
                {
                    if (攻击状态 == "无")
                    {
                        当前能量 -= Time.deltaTime * 6;
                    }
                    else
                    {
                        当前能量 -= Time.deltaTime * 10;
                    }
                }
            }
            else
            {
                气焰.SetActive(false);
                当前能量 = 0;
                特殊形态 = "暂无";

                // The lookups run only when 白金 is not null. The effect is destroyed only when its
                // script reports one of the two idle clip names, so an 白金 still mid-attack is left
                // to play out.
                if (白金 != null && (白金.GetComponentInChildren<承太郎特效脚本>().当前动画名 == "承太郎待机回归" || 白金.GetComponentInChildren<承太郎特效脚本>().当前动画名 == "承太郎待机"))
                {
                    Destroy(白金);
                }
            }
        }
        #endregion
        #endregion

        // In the enhanced form this picks 移动 or 待机 each frame from 输入方向 whenever the character is
        // neither attacking nor being hit.
        if (攻击状态 == "无" && 受击状态 == "无" && 特殊形态 == "强化普攻")
        {
            if (输入方向.x != 0 || 输入方向.y != 0)
            {
                角色动画.Play("移动");
            }
            else
            {
                角色动画.Play("待机");
            }
        }
    }
    /// <summary>
    /// Adjusts 霸体等级 from the name of the clip now playing on animator layer 0. The checks run in
    /// order and a later one can override an earlier one. The first raises the level to 3 for its
    /// listed clips. The second sets 1 for skill clips, even from 3, when 是否霸体 is false. The third
    /// raises to 2. The last drops to 0 for any normal or enhanced attack clip. Example: level 3
    /// while "普攻2段" plays and 是否霸体 is false ends at 0.
    /// </summary>
    protected override void 霸体更新()
    {


        base.霸体更新();
        string NextClipName = 角色动画.GetCurrentAnimatorClipInfo(0)[0].clip.name;
        if (霸体等级 < 3)
        {
            if (NextClipName == "奥义" || NextClipName == "复活成功" || NextClipName == "白金起搏器" || NextClipName == "子技能1段" || NextClipName == "主动替身防反成功")
            {
                霸体等级 = 3;
            }
        }
        if (霸体等级 != 1)
        {
            if (!是否霸体)
            {
                if (NextClipName == "一技能1段" || NextClipName == "二技能1段" || NextClipName == "二技能2段" || NextClipName == "一技能接普攻" || NextClipName == "二技能长按2段")
                {
                    霸体等级 = 1;
                }
            }
        }
        if (霸体等级 < 2)
        {
            if (!是否霸体)
            {
                if (NextClipName == "主动替身防反" || NextClipName == "时停二技能奥义" || NextClipName == "时停一技能奥义")
                {
                    霸体等级 = 2;
                }
            }
        }
        if (霸体等级 >= 1)
        {
            if (!是否霸体)
            {
                if (NextClipName == "普攻1段" || NextClipName == "普攻2段" || NextClipName == "普攻3段" || NextClipName == "普攻4段" || NextClipName == "普攻5段" || NextClipName == "强化普攻1" || NextClipName == "强化普攻2" || NextClipName == "强化普攻3" || NextClipName == "强化普攻4" || NextClipName == "强化普攻5")
                {
                    霸体等级 = 0;
                }
            }
        }
    }

    /// <summary>
    /// Animation-event dispatcher: the current clip name picks a branch, and 触发帧 says which keyed
    /// frame of that clip fired. Spawned effects and hitboxes are placed from 底座位置 offset by
    /// 攻击方向.x, so one offset serves both facings.
    /// </summary>
    public override void A动画事件(int 触发帧)
    {
        if (当前动画名 == "白金起搏器")
        {
            if (触发帧 == 0)
            {
                战斗通用事件.Instance.镜头特写限位(new Vector2(角色位置.position.x + 1 * 攻击方向.x, 角色位置.position.y + 3), 15, 3, 0.8f, 30, 2, 2);
                Camera.main.GetComponent<RadialBlur>().径向模糊(5, 1.6f);
            }
            // Each time frame 1 fires, the revive chance rises by 25 percent.
            if (触发帧 == 1)
            {
                播放音效(25);
                复活成功率 += 25;
                战斗通用事件.Instance.镜头特写限位(new Vector2(角色位置.position.x + 1 * 攻击方向.x, 角色位置.position.y + 3), 15, 0.5f, 0.7f, 30, 2, 2);
                Camera.main.GetComponent<RadialBlur>().波动(0.4f, 200);
                战斗通用事件.Instance.屏幕抖动("", 1);
                播放音效(0);
            }
            if (触发帧 == 2)
            {
                print(复活成功率);

                // The roll is 0–99 and succeeds when it is at most the chance. Example: at 25 the
                // values 0–25 win, 26 of 100. If each restart fires frame 1 again, the chance
                // grows to 50, 75, then 100, which always succeeds.
                int 成功判断 = Random.Range(0, 100);

                print(成功判断);

                if (成功判断 <= 复活成功率)
                {
                    Camera.main.GetComponent<RadialBlur>().是否启用 = false;
                    Camera.main.GetComponent<RadialBlur>().反色(0.3f);
                    战斗通用事件.Instance.屏幕抖动("", 2);
                    播放音效(3);
                    // Success restores 15 percent of 总血量 (cast to int, so 1000 gives 150), adds 99
                    // energy and enters the enhanced form. 复活成功 frame 0 then sets energy to
                    // exactly 100.
                    攻击转阶段("复活成功", "复活成功", 0);
                    血量回复((int)(总血量 * 0.15f));
                    显示UI脚本.Instance.字幕显示("呀嘞 呀嘞", 2);
                    当前能量 += 99;
                    特殊形态 = "强化普攻";
                }
                else
                {
                    // Failure restarts the same clip with the last argument false, so the attempt
                    // repeats until a roll wins or frame 3 is reached.
                    攻击转阶段("白金起搏器", "白金起搏器", 0, false);
                }
            }
            // Reaching frame 3 ends the attempt. 角色死亡 then runs again and checks the revive count,
            // which was already lowered when this attempt began.
            if (触发帧 == 3)
            {
                Destroy(白金);
                角色死亡();
            }
        }
        else if (当前动画名 == "复活成功")
        {
            if (触发帧 == 0)
            {
                替身无敌计时 = 0.5f;
                时停(0.1f);
                // A successful revive also ends any running 奥义 phase.
                是否启动时停 = false;
                当前能量 = 100;
                播放音效(27);

            }
            if (触发帧 == 1)
            {
                时停(1.5f);
            }
        }
        else if (当前动画名 == "子技能1段")
        {
            if (触发帧 == 1)
            {
                // Entering the enhanced form here is what starts the per-frame drain in Update.
                // 使用子技能一 has already taken 3 energy, so the drain starts at 总能量 minus 3.
                生成攻击特效(通用特效预制体[0], new Vector2(底座位置.position.x + 0 * 攻击方向.x, 底座位置.position.y + 1.5f), new Vector2(1, 1), 1, "强化时停", this, 角色归属, "暂无", 0);
                特殊形态 = "强化普攻";
                播放音效(17);
                时停(0.8f, 0.4f);
                战斗通用事件.Instance.镜头特写限位(new Vector2(角色位置.position.x + 1 * 攻击方向.x, 角色位置.position.y + 3), 15, 0.7f, 0.8f, 30, 2, 2);
                战斗通用事件.Instance.屏幕抖动("", 1);
            }
            if (触发帧 == 2)
            {
                显示UI脚本.Instance.字幕显示("你把我惹火了…", 2);
            }
        }
        else if (当前动画名 == "出场")
        {
            if (触发帧 == 1)
            {
                播放音效(11, 12);
            }
        }
        else if (当前动画名 == "彩蛋出场")
        {
            if (触发帧 == 0)
            {
                播放音效(36, 42);
            }
        }
        else if (当前动画名 == "主动替身防反")
        {
            if (触发帧 == 0)
            {
                // The counter stance places 白金 three units ahead. An existing one is unpinned with
                // 白金跟随 = false and moved there.
                if (白金 == null)
                {
                    白金 = 生成攻击特效(通用特效预制体[1], new Vector2(底座位置.position.x + 3 * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(1, 1), (int)攻击方向.x, "承太郎主动替身防反", this, 角色归属, "暂无", 0);
                }
                else
                {
                    白金.GetComponentInChildren<承太郎特效脚本>().白金跟随 = false;
                    白金.transform.position = new Vector3(底座位置.position.x + 3 * 攻击方向.x, 底座位置.position.y);
                    白金.GetComponentInChildren<承太郎特效脚本>().承太郎动画转("", 0);
                }
            }
            if (触发帧 == 1)
            {
                播放音效(5, 40);
            }

        }
        else if (当前动画名 == "主动替身防反成功")
        {
            if (触发帧 == 0)
            {

                // A successful counter refunds 50 energy on top of whatever was stored.
                当前能量 += 50;
                播放音效(46);
                播放音效(18, 19);
                播放音效(14, 13);
                播放音效(17);

                时停(0.3f, 0.3f);
                生成攻击特效(通用特效预制体[0], new Vector2(底座位置.position.x + 0 * 攻击方向.x, 底座位置.position.y + 1.5f), new Vector2(1, 1), 1, "小时停", this, 角色归属, "暂无", 0);

            }
            if (触发帧 == 1)
            {
                播放音效(33, 39);
                Character 防反目标 = 追踪最近敌方();
                if (白金 == null)
                {
                    // 白金 is placed half a unit on this character's side of the nearest enemy,
                    // since the offset subtracts 0.5 times 攻击方向.x from the target's x.
                    白金 = 生成攻击特效(通用特效预制体[1], new Vector2(防反目标.底座位置.position.x - 0.5f * 攻击方向.x, 防反目标.底座位置.position.y + 0f), new Vector2(1, 1), (int)攻击方向.x, "承太郎主动防反成功", this, 角色归属, "暂无", 0);
                }
                else
                {
                    白金.GetComponentInChildren<承太郎特效脚本>().白金跟随 = false;
                    白金.transform.position = new Vector2(防反目标.底座位置.position.x - 0.5f * 攻击方向.x, 防反目标.底座位置.position.y + 0f);
                    白金.GetComponentInChildren<承太郎特效脚本>().承太郎动画转("", 0);
                }
            }

        }
        else if (当前动画名 == "强化普攻1")
        {
            if (触发帧 == 0)
            {
                播放音效(1);
                Character 白金方攻击目标 = 追踪最近敌方();
                if (白金 == null)
                {
                    白金 = 生成攻击特效(通用特效预制体[1], new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(1, 1), (int)攻击方向.x, "承太郎强化普攻1a", this, 角色归属, "暂无", 0);
                }
                else
                {
                    // "强化普攻1原地" is entered only from a successful counter in enhanced form (使用普攻).
                    // There 白金 is already beside the target, so it is left in place. Otherwise it
                    // is moved three units ahead.
                    if (攻击状态 == "强化普攻1原地")
                    {
                        白金.GetComponentInChildren<承太郎特效脚本>().白金跟随 = false;
                        白金.GetComponentInChildren<承太郎特效脚本>().承太郎动画转("", 0);
                    }
                    else
                    {
                        白金.GetComponentInChildren<承太郎特效脚本>().白金跟随 = false;
                        白金.transform.position = new Vector2(底座位置.position.x + 3 * 攻击方向.x, 底座位置.position.y + 0f);
                        白金.GetComponentInChildren<承太郎特效脚本>().承太郎动画转("", 0);
                    }

                }
            }
        }
        else if (当前动画名 == "强化普攻2")
        {
            if (触发帧 == 0)
            {
                播放音效(2);
                if (白金 == null)
                {
                    白金 = 生成攻击特效(通用特效预制体[1], new Vector2(底座位置.position.x + 3.5f * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(1, 1), (int)攻击方向.x, "承太郎强化普攻2a", this, 角色归属, "暂无", 0);
                }
                else
                {
                    白金.GetComponentInChildren<承太郎特效脚本>().白金跟随 = false;
                    白金.GetComponentInChildren<承太郎特效脚本>().承太郎动画转("", 0);
                }
            }
        }
        else if (当前动画名 == "强化普攻3")
        {
            if (触发帧 == 0)
            {
                播放音效(8);
                if (白金 == null)
                {
                    白金 = 生成攻击特效(通用特效预制体[1], new Vector2(底座位置.position.x + 3.5f * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(1, 1), (int)攻击方向.x, "承太郎强化普攻3a", this, 角色归属, "暂无", 0);
                }
                else
                {
                    白金.GetComponentInChildren<承太郎特效脚本>().白金跟随 = false;
                    白金.GetComponentInChildren<承太郎特效脚本>().承太郎动画转("", 0);
                }
            }
        }
        else if (当前动画名 == "强化普攻4")
        {
            if (触发帧 == 0)
            {
                播放音效(4);
                if (白金 == null)
                {
                    白金 = 生成攻击特效(通用特效预制体[1], new Vector2(底座位置.position.x + 3.5f * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(1, 1), (int)攻击方向.x, "承太郎强化普攻4a", this, 角色归属, "暂无", 0);
                }
                else
                {
                    白金.GetComponentInChildren<承太郎特效脚本>().白金跟随 = false;
                    白金.GetComponentInChildren<承太郎特效脚本>().承太郎动画转("", 0);
                }
            }
        }
        else if (当前动画名 == "强化普攻5")
        {
            if (触发帧 == 0)
            {
                播放音效(24);
                if (白金 == null)
                {
                    白金 = 生成攻击特效(通用特效预制体[1], new Vector2(底座位置.position.x + 3.5f * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(1, 1), (int)攻击方向.x, "承太郎强化普攻5a", this, 角色归属, "暂无", 0);
                }
                else
                {
                    白金.GetComponentInChildren<承太郎特效脚本>().白金跟随 = false;
                    白金.GetComponentInChildren<承太郎特效脚本>().承太郎动画转("", 0);
                }
            }
        }

        else if (当前动画名 == "一技能接普攻")
        {
            #region 时停 一技能接普攻
            if (触发帧 == 0)
            {
                播放音效(24);
                if (白金 == null)
                {
                    白金 = 生成攻击特效(通用特效预制体[1], new Vector2(底座位置.position.x + 3.5f * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(1, 1), (int)攻击方向.x, "承太郎一技能接普攻", this, 角色归属, "暂无", 0);
                }
                else
                {
                    白金.GetComponentInChildren<承太郎特效脚本>().白金跟随 = false;
                    白金.GetComponentInChildren<承太郎特效脚本>().承太郎动画转("", 0);
                }
            }
            #endregion
        }

        else if (当前动画名 == "普攻1段")
        {
            if (触发帧 == 1)
            {
                播放音效(1);

                水平冲刺(1.2f, 30, 35);
                // The last argument tags this hitbox with "承太郎普攻增加能量条". 命中回调 matches that tag to
                // add one energy per hit, and every normal-combo hitbox here carries it.
                生成攻击框(new Vector2(底座位置.transform.position.x + 1f * 攻击方向.x, 底座位置.transform.position.y), "跟随底座", new Vector2(4.4f, 1.5f), "普攻1段", this, new float[] { 0f, 4.5f }, 0.15f, 140, 0, "普攻", "击飞", 4, "空中受击1", "僵直", 0.78f, "地面受击1", "暂无", 0, "受击动作", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 20, 7, "暂无", 0, 0, 0, 0, 0, "单次", 1, 13, "打击", 1, "暂无", "承太郎普攻增加能量条");

            }

        }
        else if (当前动画名 == "普攻2段")
        {
            if (触发帧 == 0)
            {
                水平冲刺(1f, 25, 30);
                生成攻击框(new Vector2(底座位置.transform.position.x + 0.5f * 攻击方向.x, 底座位置.transform.position.y), "跟随底座", new Vector2(6.7f, 1.5f), "普攻2段", this, new float[] { 0f, 7.2f }, 0.1f, 50, 0, "普攻", "击飞", 4.5f, "空中受击1", "僵直", 0.8f, "地面受击2", "暂无", 8, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 12, 5, "水平吸附", 2 * 攻击方向.x, 0.1f, 10, 0.1f, 0, "单次", 1, 14, "打击", 5, "暂无", "承太郎普攻增加能量条");
                播放音效(2);
            }

        }
        else if (当前动画名 == "普攻3段")
        {
            if (触发帧 == 0)
            {
                播放音效(3);
                水平冲刺(1.5f, 25, 30);
            }
            else if (触发帧 == 1)
            {
                生成攻击框(new Vector2(底座位置.transform.position.x + 2 * 攻击方向.x, 底座位置.transform.position.y), "跟随底座", new Vector2(10f, 1.5f), "普攻3段", this, new float[] { 0f, 5.5f }, 0.1f, 80, 0, "普攻", "浮空", 1.5f, "空中受击1", "僵直", 0.5f, "地面受击1", "击飞", 3.5f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 10, 10, "水平吸附", 1.3f * 攻击方向.x, 0.1f, 20, 0, 0, "两次", 1, 13, "打击", 5, "暂无", "承太郎普攻增加能量条");
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(底座位置.transform.position.x + 2 * 攻击方向.x, 底座位置.transform.position.y), "跟随底座", new Vector2(9f, 1.5f), "普攻3段", this, new float[] { 0f, 5.5f }, 0.1f, 100, 0, "普攻", "击飞", 8f, "空中受击1", "僵直", 0.68f, "地面受击1", "击飞", 3.5f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 10, 10, "暂无", 0 * 攻击方向.x, 0.1f, 20, 0.1f, 0, "两次", 1, 13, "打击", 5, "暂无", "承太郎普攻增加能量条");
            }
        }

        else if (当前动画名 == "普攻4段")
        {
            if (触发帧 == 1)
            {
                水平冲刺(1.7f, 30, 20);
                播放音效(2);
                生成攻击框(new Vector2(底座位置.transform.position.x + 1 * 攻击方向.x, 底座位置.transform.position.y), "跟随底座", new Vector2(6.5f, 1.5f), "普攻3段", this, new float[] { 0f, 5.5f }, 0.1f, 170, 0, "普攻", "击飞", 8f, "空中受击1", "击飞", 9f, "空中受击1", "击飞", 9f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 20, 5, "暂无", 0, 0, 0, 0.2f, 0.1f, "单次", 2, 16, "打击", 5, "暂无", "承太郎普攻增加能量条");

            }
        }
        else if (当前动画名 == "普攻5段")
        {
            if (触发帧 == 0)
            {
                播放音效(5, 6);
                Character 白金方攻击目标 = 追踪最近敌方();
                if (白金 == null)
                {
                    // A fresh 白金 appears one unit past the target when the target is within 6
                    // units horizontally and 2 vertically. An existing one is moved only inside a
                    // tighter 4-unit range. Example: a target 5 units away gets a new 白金 beside it
                    // but leaves an existing one where it is.
                    if (Mathf.Abs(底座位置.transform.position.x - 白金方攻击目标.底座位置.position.x) < 6 && Mathf.Abs(底座位置.transform.position.y - 白金方攻击目标.底座位置.position.y) < 2)
                    {
                        白金 = 生成攻击特效(通用特效预制体[1], new Vector2(白金方攻击目标.底座位置.position.x + 1f * 攻击方向.x, 白金方攻击目标.底座位置.position.y + 0f), new Vector2(1, 1), (int)攻击方向.x, "承太郎普攻5a", this, 角色归属, "暂无", 0);
                    }
                    else
                    {
                        白金 = 生成攻击特效(通用特效预制体[1], new Vector2(底座位置.position.x + 3 * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(1, 1), (int)攻击方向.x, "承太郎普攻5a", this, 角色归属, "暂无", 0);
                    }



                }
                else
                {
                    if (Mathf.Abs(底座位置.transform.position.x - 白金方攻击目标.底座位置.position.x) < 4 && Mathf.Abs(底座位置.transform.position.y - 白金方攻击目标.底座位置.position.y) < 2)
                    {
                        白金.transform.position = new Vector2(白金方攻击目标.底座位置.position.x - 0.5f * 攻击方向.x, 白金方攻击目标.底座位置.position.y + 0f);
                    }
                    白金.GetComponentInChildren<承太郎特效脚本>().白金跟随 = false;
                    白金.GetComponentInChildren<承太郎特效脚本>().承太郎动画转("", 0);
                }
            }

        }

        else if (当前动画名 == "时停一技能奥义")
        {
            #region 时停一技能平A
            if (触发帧 == 0)
            {
                播放音效(29, 30);
                if (白金 == null)
                {
                    白金 = 生成攻击特效(通用特效预制体[1], new Vector2(底座位置.position.x + 3 * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(1, 1), (int)攻击方向.x, "承太郎时停1技能", this, 角色归属, "暂无", 0);
                }
                else
                {
                    白金.GetComponentInChildren<承太郎特效脚本>().白金跟随 = false;
                    白金.GetComponentInChildren<承太郎特效脚本>().承太郎动画转("", 0);
                }
            }
            #endregion
        }
        else if (当前动画名 == "一技能1段")
        {
            if (触发帧 == 2)
            {
                播放音效(34, 35);

                // Both states play the "一技能1段" clip. 攻击状态 alone tells them apart: 使用一技能 sets
                // "一技能1段长" in the enhanced form, which selects the long-press 白金 mode.
                if (攻击状态 == "一技能1段")
                {
                    if (白金 == null)
                    {
                        白金 = 生成攻击特效(通用特效预制体[1], new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(1, 1), (int)攻击方向.x, "承太郎一技能一段", this, 角色归属, "暂无", 0);
                    }
                    else
                    {
                        白金.GetComponentInChildren<承太郎特效脚本>().白金跟随 = false;
                        白金.GetComponentInChildren<承太郎特效脚本>().承太郎动画转("", 0);
                    }
                }
                else if (攻击状态 == "一技能1段长")
                {
                    if (白金 == null)
                    {
                        白金 = 生成攻击特效(通用特效预制体[1], new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(1, 1), (int)攻击方向.x, "承太郎一技能一段长按", this, 角色归属, "暂无", 0);
                    }
                    else
                    {
                        白金.GetComponentInChildren<承太郎特效脚本>().白金跟随 = false;
                        白金.GetComponentInChildren<承太郎特效脚本>().承太郎动画转("", 0);
                    }
                }


            }
        }
        else if (当前动画名 == "二技能1段")
        {
            if (触发帧 == 0)
            {
                播放音效(8);
                // In the enhanced form the opener spawns 白金 one unit behind with the long-press
                // grab mode. Otherwise it spawns at the feet with the plain mode.
                if (特殊形态 == "强化普攻")
                {

                    if (白金 == null)
                    {
                        白金 = 生成攻击特效(通用特效预制体[1], new Vector2(底座位置.position.x + -1f * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(1, 1), (int)攻击方向.x, "承太郎二技能一段长按", this, 角色归属, "暂无", 0);
                    }
                    else
                    {
                        白金.GetComponentInChildren<承太郎特效脚本>().白金跟随 = false;
                        白金.GetComponentInChildren<承太郎特效脚本>().承太郎动画转("", 0);
                    }
                }
                else
                {
                    if (白金 == null)
                    {
                        白金 = 生成攻击特效(通用特效预制体[1], new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(1, 1), (int)攻击方向.x, "承太郎二技能一段", this, 角色归属, "暂无", 0);
                    }
                    else
                    {
                        白金.GetComponentInChildren<承太郎特效脚本>().白金跟随 = false;
                        白金.GetComponentInChildren<承太郎特效脚本>().承太郎动画转("", 0);
                    }
                }
            }
            if (触发帧 == 1)
            {
                // Frame 1 resets the grab flag. A hit recorded after this point is what lets 二技能2段
                // or 使用二技能 branch into the long-press follow-up.
                承太郎二技能一段长按抓取是否命中 = false;
            }


        }
        else if (当前动画名 == "二技能2段")
        {
            #region 二技能2段
            if (触发帧 == 0)
            {
                播放音效(6, 7);
                if (白金 == null)
                {

                    白金 = 生成攻击特效(通用特效预制体[1], new Vector2(底座位置.position.x + 2 * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(1, 1), (int)攻击方向.x, "承太郎二技能2段", this, 角色归属, "暂无", 0);
                }
                else
                {
                    白金.GetComponentInChildren<承太郎特效脚本>().白金跟随 = false;
                    白金.GetComponentInChildren<承太郎特效脚本>().承太郎动画转("", 0);
                }
            }
            if (触发帧 == 1)
            {
                // If the grab landed, this stage cancels into "二技能长按2段" with a 1.2 time stop. It
                // also closes the follow-up window and sets an 11 cooldown, the same steps as
                // 使用二技能's second branch.
                if (承太郎二技能一段长按抓取是否命中)
                {
                    时停(1.2f);
                    承太郎二技能一段长按抓取是否命中 = false;
                    二技能2段可接计时 = 0;
                    技能冷却("二技能", 11);
                    攻击转阶段("二技能长按2段", "二技能长按2段", 0);
                }
            }
            #endregion
        }
        else if (当前动画名 == "二技能长按2段")
        {
            #region 二技能长按2段

            if (触发帧 == 0)
            {
                播放音效(9, 10);
                播放音效(45);
                水平冲刺(4.5f, 10, 25);
            }
            if (触发帧 == 1)
            {
                // Targets 全局管理脚本.Instance.敌方角色实例 rather than the nearest enemy. The character
                // first turns to face it, and the new position reads 攻击方向.x only after the flip.
                // Example: enemy at x = 10 while facing right moves the base to x = 2, eight units
                // short on the near side.
                if (全局管理脚本.Instance.敌方角色实例.底座位置.position.x > 底座位置.position.x && 攻击方向.x == -1)
                {
                    自身翻转();
                }
                if (全局管理脚本.Instance.敌方角色实例.底座位置.position.x < 底座位置.position.x && 攻击方向.x == 1)
                {
                    自身翻转();
                }
                底座位置.transform.position = new Vector3(全局管理脚本.Instance.敌方角色实例.底座位置.position.x - 8 * 攻击方向.x, 全局管理脚本.Instance.敌方角色实例.底座位置.position.y, 0);
            }
            if (触发帧 == 2)
            {
                播放音效(26);
                if (白金 == null)
                {
                    白金 = 生成攻击特效(通用特效预制体[1], new Vector2(底座位置.position.x + 3 * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(1, 1), (int)攻击方向.x, "承太郎二技能二段长按", this, 角色归属, "暂无", 0);
                }
                else
                {
                    白金.GetComponentInChildren<承太郎特效脚本>().白金跟随 = false;
                    白金.GetComponentInChildren<承太郎特效脚本>().承太郎动画转("", 0);
                }
            }
            if (触发帧 == 3)
            {
                // The dash started on frame 0 is zeroed here before the background effect spawns.
                水平冲刺(0, 0, 0);
                生成纯特效(通用特效预制体[2], new Vector2(底座位置.position.x, 底座位置.position.y + 1f), new Vector2(1, 1), (int)攻击方向.x, "承太郎背景", "不跟随", this);
            }
            #endregion
        }
        else if (当前动画名 == "时停二技能奥义")
        {
            if (触发帧 == 0)
            {
                水平冲刺(7, 11, 0);
            }
            if (触发帧 == 1)
            {
                if (白金 == null)
                {
                    白金 = 生成攻击特效(通用特效预制体[1], new Vector2(底座位置.position.x + 3 * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(1, 1), (int)攻击方向.x, "承太郎时停2技能", this, 角色归属, "暂无", 0);
                }
                else
                {
                    白金.transform.position = new Vector2(底座位置.position.x + 3 * 攻击方向.x, 底座位置.position.y + 0f);
                    白金.GetComponentInChildren<承太郎特效脚本>().白金跟随 = false;
                    白金.GetComponentInChildren<承太郎特效脚本>().承太郎动画转("", 0);
                }
            }
            if (触发帧 == 2)
            {
                播放音效(31, 32);
            }
        }
        else if (当前动画名 == "奥义")
        {
            // Opens the time-stop phase. It shows the alternate icons, zeroes both skill
            // cooldowns, swaps the aura and sets 是否启动时停. It also starts 时停结束 so the phase ends
            // five seconds later.
            if (触发帧 == 0)
            {
                显示UI脚本.Instance.字幕显示("接下来干掉你连一秒都不需要", 2);
                显示UI脚本.Instance.技能图标更新(this, 角色控制方, 技能图标[1], 技能图标[3], 技能图标[4]);

                技能冷却("二技能", 0);
                技能冷却("一技能", 0);
                播放音效(43, 44);
                播放音效(14, 13);
                播放音效(17);
                气焰.SetActive(false);
                气焰2.SetActive(true);
                StartCoroutine(时停结束(5f));
                时停(4.4f, 0.6f);
                定时无敌(0.8f);
                是否启动时停 = true;
                // The close-up effect is placed from the camera position rather than the
                // character, eight units behind the facing.
                生成纯特效(通用特效预制体[2], new Vector2(Camera.main.transform.position.x - 8 * 攻击方向.x, Camera.main.transform.position.y), new Vector2(1, 1), (int)攻击方向.x, "承太郎奥义特写", "不跟随", this);
                if (白金 == null)
                {
                    白金 = 生成攻击特效(通用特效预制体[1], new Vector2(底座位置.position.x + 3 * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(1, 1), (int)攻击方向.x, "白金时停", this, 角色归属, "暂无", 0);
                }
                else
                {
                    白金.transform.position = new Vector2(底座位置.position.x + 3 * 攻击方向.x, 底座位置.position.y + 0f);
                    白金.GetComponentInChildren<承太郎特效脚本>().白金跟随 = false;
                    白金.GetComponentInChildren<承太郎特效脚本>().承太郎动画转("", 0);
                }
            }
            if (触发帧 == 1)
            {
                生成纯特效(通用特效预制体[2], new Vector2(0, 0), new Vector2(1, 1), (int)攻击方向.x, "承太郎奥义背景", "不跟随", this);
                生成攻击特效(通用特效预制体[0], new Vector2(底座位置.position.x + 0 * 攻击方向.x, 底座位置.position.y + 1.5f), new Vector2(1, 1), 1, "时停", this, 角色归属, "暂无", 0);
            }
        }



    }
    #region 重写

    #region =============使用普攻=============
    public override void 使用普攻()
    {
        // During the revive sequence, pressing 普攻 in the input window costs one 奥义 point. It
        // restarts the 起搏器 clip, and the time stop, window and stand invulnerability are renewed.
        if (攻击状态 == "白金起搏器")
        {
            if (普攻可接)
            {
                if (当前奥义点数 >= 1)
                {
                    Camera.main.GetComponent<RadialBlur>().是否启用 = false;
                    攻击转阶段("白金起搏器", "白金起搏器", 110);
                    当前奥义点数 -= 1;
                    时停(1.6f);
                    复活普攻计时 = 1.4f;
                    替身无敌计时 = 1.6f;
                }
            }
        }
        else if (受击状态 == "无")
        {


            // The counter branch stands apart from the else-if chain below, so that chain is still
            // evaluated in the same call. With movement input the character teleports with 四面瞬移;
            // otherwise it steps back six units.
            if (攻击状态 == "主动替身防反" && 普攻可接 && 是否启动时停 == false)
            {
                播放音效(17);
                普攻可接 = false;
                攻击转阶段("主动替身防反成功", "主动替身防反成功", 160, false);
                时停(0.5f);
                战斗通用事件.Instance.屏幕抖动("", 1);
                定时无敌(0.5f);
                if (输入方向 != Vector2.zero)
                {
                    四面瞬移(0, 9, 3);
                }
                else
                {
                    水平瞬移(-6);
                }

                Camera.main.GetComponent<RadialBlur>().黑白化(0.3f);
            }


            // Normal combo: each stage advances only while 普攻可接 is set and clears it before the
            // next transition, so one press moves one stage.
            if (攻击状态 == "无" && 特殊形态 != "强化普攻")
            {
                普攻可接 = false;
                攻击转阶段("普攻1段", "普攻1段", 0);
            }
            else if (攻击状态 == "普攻1段" && 普攻可接)
            {
                普攻可接 = false;
                攻击转阶段("普攻2段", "普攻2段", 0);
            }
            else if (攻击状态 == "普攻2段" && 普攻可接)
            {
                普攻可接 = false;
                攻击转阶段("普攻3段", "普攻3段", 0);
            }
            else if (攻击状态 == "普攻3段" && 普攻可接)
            {
                普攻可接 = false;
                攻击转阶段("普攻4段", "普攻4段", 0);

            }
            else if (攻击状态 == "普攻4段" || 攻击状态 == "主动替身防反成功" && 特殊形态 != "强化普攻")
            {
                if (普攻可接)
                {
                    普攻可接 = false;
                    攻击转阶段("普攻5段", "普攻5段", 0);
                }
            }
            //强化普攻
            else if (攻击状态 == "主动替身防反成功" && 特殊形态 == "强化普攻" && 普攻可接)
            {
                普攻可接 = false;
                攻击转阶段("强化普攻1原地", "强化普攻1", 0);
            }
            else if (攻击状态 == "子技能1段" && 特殊形态 == "强化普攻" && 普攻可接)
            {
                普攻可接 = false;
                攻击转阶段("强化普攻1", "强化普攻1", 0);
            }
            else if (攻击状态 == "无" && 特殊形态 == "强化普攻")
            {
                普攻可接 = false;
                攻击转阶段("强化普攻1", "强化普攻1", 0);
            }
            else if (攻击状态 == "强化普攻1" || 攻击状态 == "强化普攻1原地")
            {
                if (普攻可接)
                {
                    普攻可接 = false;
                    攻击转阶段("强化普攻2", "强化普攻2", 0);
                }
            }
            else if (攻击状态 == "强化普攻5" && 普攻可接 && 特殊形态 == "强化普攻")
            {
                普攻可接 = false;
                攻击转阶段("强化普攻3", "强化普攻3", 0);
            }
            else if (攻击状态 == "强化普攻2" && 普攻可接)
            {
                普攻可接 = false;
                攻击转阶段("强化普攻3", "强化普攻3", 0);
            }
            else if (攻击状态 == "强化普攻3" && 普攻可接)
            {
                普攻可接 = false;
                攻击转阶段("强化普攻4", "强化普攻4", 0);
            }
            else if (攻击状态 == "强化普攻4" && 普攻可接)
            {
                普攻可接 = false;
                攻击转阶段("强化普攻5", "强化普攻5", 0);
            }
        }
    }



    #endregion

    #region 使用一技能
    /// <summary>
    /// Tries three starts in priority order, and the first that matches returns. The normal start
    /// and the enhanced-form start both set a 10 cooldown. The time-stop variant sets no cooldown.
    /// The cooldown test allows up to 0.1 left. If none fires, pressing again during stage 1 with
    /// 普攻可接 chains into 一技能接普攻 with a 12 cooldown.
    /// </summary>
    public override void 使用一技能()
    {
        if (受击状态 == "无")
        {
            if (攻击状态 == "无" || 一技能可接)
            {
                if (一技能冷却计时 <= 0.1f && 特殊形态 != "强化普攻" && 是否启动时停 == false)
                {
                    技能冷却("一技能", 10);
                    攻击转阶段("一技能1段", "一技能1段", 0);
                    return;
                }
            }
        }
        if (受击状态 == "无")
        {
            if (攻击状态 == "无" || 一技能可接)
            {
                if (一技能冷却计时 <= 0.1f && 特殊形态 == "强化普攻" && 是否启动时停 == false)
                {
                    技能冷却("一技能", 10);
                    攻击转阶段("一技能1段长", "一技能1段", 0);
                    return;
                }
            }
        }
        if (受击状态 == "无")
        {
            if (攻击状态 == "无" || 一技能可接)
            {
                if (一技能冷却计时 <= 0.1f && 是否启动时停 == true)
                {
                    攻击转阶段("时停一技能奥义", "时停一技能奥义", 0);
                    return;
                }
            }
        }
        if (攻击状态 == "一技能1段" || 攻击状态 == "一技能1段长")
        {
            if (普攻可接)
            {
                普攻可接 = false;
                技能冷却("一技能", 12);
                攻击转阶段("一技能接普攻", "一技能接普攻", 0);
            }

        }


    }
    #endregion
    #region 使用二技能
    /// <summary>
    /// An open follow-up window (二技能2段可接计时 &gt; 0) is checked before the cooldown. A press inside
    /// the window therefore always follows up: the plain stage 2 if the grab missed, the long-press
    /// stage 2 with a time stop if it hit. Only a press with no open window starts a new stage 1. A
    /// new stage 1 sets an 11.5 cooldown and a 3.5 window.
    /// </summary>
    public override void 使用二技能()
    {
        if (受击状态 == "无")
        {
            if (攻击状态 == "无" || 二技能可接)
            {
                if (二技能2段可接计时 > 0 && 是否启动时停 == false)
                {
                    if (承太郎二技能一段长按抓取是否命中 == false)
                    {
                        二技能2段可接计时 = 0;
                        技能冷却("二技能", 11);
                        攻击转阶段("二技能2段", "二技能2段", 0);
                        return;
                    }
                }
            }
        }
        if (受击状态 == "无")
        {
            if (攻击状态 == "无" || 二技能可接)
            {
                if (二技能2段可接计时 > 0 && 是否启动时停 == false)
                {
                    if (承太郎二技能一段长按抓取是否命中)
                    {
                        时停(1.2f);
                        承太郎二技能一段长按抓取是否命中 = false;
                        二技能2段可接计时 = 0;
                        技能冷却("二技能", 11);
                        攻击转阶段("二技能长按2段", "二技能长按2段", 0);
                        return;
                    }
                }
            }
        }
        if (受击状态 == "无")
        {
            if (攻击状态 == "无" || 二技能可接)
            {
                if (二技能冷却计时 <= 0.1f && 是否启动时停 == false)
                {
                    技能冷却("二技能", 11.5f);
                    二技能2段可接计时 = 3.5f;
                    攻击转阶段("二技能1段", "二技能1段", 0);
                    return;
                }
            }
        }
        if (受击状态 == "无")
        {
            if (攻击状态 == "无" || 二技能可接)
            {
                // The time-stop variant sets no cooldown of its own; the cooldowns 时停结束 sets when
                // the phase closes apply afterward.
                if (二技能冷却计时 <= 0.1f && 是否启动时停 == true)
                {
                    攻击转阶段("时停二技能奥义", "时停二技能奥义", 0);
                }
            }
        }
    }
    #endregion

    #region 使用子技能一
    /// <summary>
    /// Needs full energy and the 子技能一可接 flag that Update sets on filling, and it cannot start from
    /// the enhanced form. It costs 3 energy up front and clears the flag.
    /// </summary>
    public override void 使用子技能一()
    {
        if (受击状态 == "无")
        {
            if (攻击状态 == "无" || 秘卷通灵可接)
            {
                if (特殊形态 != "强化普攻")
                {
                    if (当前能量 >= 总能量)
                    {
                        if (子技能一可接)
                        {
                            当前能量 -= 3;
                            子技能一可接 = false;
                            攻击转阶段("子技能1段", "子技能1段", 0);
                        }
                    }

                }
            }
        }
    }
    #endregion
    #region 使用秘卷
    public override void 使用秘卷()
    {
        base.使用秘卷();

    }
    #endregion

    #region 受击事件


    /// <summary>
    /// Taking a hit while in the counter stance and not already in a hit state turns into a counter
    /// success with a 1.8 time stop. 使用普攻 offers a second route into the same state.
    /// </summary>
    public override void 受击事件()
    {
        if (攻击状态 == "主动替身防反" && 受击状态 == "无")
        {
            时停(1.8f);
            战斗通用事件.Instance.屏幕抖动("", 1);
            Camera.main.GetComponent<RadialBlur>().黑白化(0.3f);

            攻击转阶段("主动替身防反成功", "主动替身防反成功", 0, false);

        }


    }

    #endregion

    #region 使用通灵
    public override void 使用通灵()

    {
        base.使用通灵();

    }
    #endregion

    #region 使用奥义
    /// <summary>
    /// Needs at least 4 points and spends all of them, so 6 points drop to 0. Against a nearest
    /// enemy whose parent has the special name, it can also fire while 是否时停 is true. In that case
    /// it clears the shared battle time stop, resets animator speed to 1, then plays the clip.
    /// </summary>
    public override void 使用奥义()
    {

        if (追踪最近敌方().transform.parent.name == "迪奥(Clone)")
        {
            if (当前奥义点数 >= 4)
            {
                if (受击状态 == "无")
                {
                    if (攻击状态 == "无" || 奥义可接)
                    {
                        if (是否时停 == true)
                        {
                            特殊形态 = "暂无";
                            战斗通用事件.Instance.时停计时 = 0;
                            战斗通用事件.Instance.战斗时停 = false;
                            是否时停 = false;
                            角色动画.speed = 1;
                            攻击转阶段("奥义", "奥义", 0);
                            当前奥义点数 = 0;
                            落地();
                            霸体等级 = 3;
                        }
                    }

                }
                // Because the branch above zeroes 当前奥义点数, this second check cannot run in the same
                // call after it fired.
                if (当前奥义点数 >= 4 && 受击状态 == "无" && (攻击状态 == "无" || 奥义可接) && 是否时停 == false)
                {
                    特殊形态 = "暂无";
                    攻击转阶段("奥义", "奥义", 0);
                    当前奥义点数 = 0;
                    落地();
                    霸体等级 = 3;
                }
            }
        }
        else
        {
            if (当前奥义点数 >= 4)
            {
                if (受击状态 == "无")
                {
                    if (攻击状态 == "无" || 奥义可接)
                    {
                        if (是否时停 == false)
                        {
                            攻击转阶段("奥义", "奥义", 0);
                            当前奥义点数 = 0;
                            落地();
                            霸体等级 = 3;
                        }

                    }

                }
            }
        }

    }
    #endregion
    #region 使用替身
    /// <summary>
    /// In neutral, one point with a ready cooldown enters the counter stance, which sets a 6
    /// cooldown and costs a point. While being hit, except in 抓取 or 死亡, the same cost check calls
    /// 替身 instead.
    /// </summary>
    public override void 使用替身()
    {
        if (受击状态 == "无" && 受击状态 != "死亡" && 是否时停 == false)
        {
            if (当前奥义点数 >= 1)
            {
                if (替身冷却计时 <= 0)
                {
                    if (攻击状态 != "主动替身防反" && 攻击状态 != "主动替身防反成功" && 攻击状态 != "二技能长按2段")
                    {
                        技能冷却("替身", 6);
                        奥义点变动(-1);
                        攻击转阶段("主动替身防反", "主动替身防反", 0);
                        return;
                    }
                }
            }
        }
        if (受击状态 != "抓取" && 受击状态 != "无" && 受击状态 != "死亡" && 是否时停 == false && 当前奥义点数 >= 1 && 替身冷却计时 <= 0)
        {

            替身();
            播放音效(3);
        }


    }
    #endregion
    #region 角色死亡
    /// <summary>
    /// Falls through to the base death when no revive or no 奥义 point is left. Otherwise it arms a
    /// revive once per death while 是否死亡 is false. The revive resets the chance to 0, sets HP to 1,
    /// grants invulnerability, snaps 角色位置 back to 底座位置, clears every follow-up flag and the hit
    /// state, and uses up one revive. The point is checked here but is spent only by re-pressing
    /// 普攻.
    /// </summary>
    public override void 角色死亡()
    {
        if (承太郎复活次数 < 1 || 当前奥义点数 < 1)
        {
            base.角色死亡();
            Destroy(白金);
        }
        else
        {
            if (是否死亡 == false)
            {
                复活成功率 = 0;
                时停(1.8f);
                {
                    攻击转阶段("白金起搏器", "白金起搏器", 0);
                    复活普攻计时 = 1.4f;
                    无敌层数 = 1;
                    是否无敌 = true;
                    替身无敌计时 = 1.6f;
                    当前血量 = 1;
                    承太郎复活次数 -= 1;
                    print("复活");
                    是否吸附 = false;
                    是否冲刺 = false;
                    角色位置.position = 底座位置.position;
                    普攻可接 = false;
                    移动可接 = false;
                    一技能可接 = false;
                    二技能可接 = false;
                    奥义可接 = false;
                    秘卷通灵可接 = false;
                    受击状态 = "无";
                }

            }

        }
    }
    #endregion
    public override void 使用子技能二()
    {

    }


    #endregion

    #region 角色回调
    #region 命中回调
    public override void 命中回调(string 回调效果, Character 绑定角色, Character 命中目标)
    {

        {
            // Adds one energy per tagged hit only at 96 or below and outside the enhanced form, so
            // hits alone top out at 97. Example: 96 becomes 97, and at 97 nothing more is added.
            if (回调效果 == "承太郎普攻增加能量条")
            {
                if (当前能量 <= 96 && 特殊形态 != "强化普攻")
                {
                    当前能量 += 1;
                }
            }
        }
    }
    #endregion
    #region 抓取回调
    public override void 抓取回调(string 回调效果, Character 绑定角色, Character 命中目标)
    {
    }
    /// <summary>
    /// Closes the 奥义 phase after the wait. It restores the normal icons, sets both skill cooldowns
    /// to 3 and hides 气焰2. It shows 气焰 again only if the enhanced form is still on.
    /// </summary>
    IEnumerator 时停结束(float time)
    {
        yield return new WaitForSeconds(time);
        显示UI脚本.Instance.技能图标更新(this, 角色控制方, 技能图标[0], 技能图标[2], 技能图标[4]);
        是否启动时停 = false;
        技能冷却("二技能", 3);
        技能冷却("一技能", 3);
        气焰2.SetActive(false);
        if (特殊形态 == "强化普攻")
        {
            气焰.SetActive(true);
        }
    }
    #endregion
    #endregion

    /// <summary>
    /// AI layer driven by 人机.人机状态. In "攻击" and "追击" it calls the 使用… methods when cooldowns and the
    /// horizontal and vertical distances to the target fall within each skill's thresholds. Those
    /// methods then apply their own checks. In "走位" it mainly decides on the stand counter and
    /// 子技能一.
    /// </summary>
    public override void 困难人机自定义(人机控制脚本 人机)
    {
        if (人机.人机状态 == "攻击")
        {
            // With four or more points, and a target that is not invulnerable and has more than 5
            // left on its 替身冷却计时, it presses 普攻.
            if (当前奥义点数 >= 4 && 人机.锁定目标.是否无敌 == false && 人机.锁定目标.替身冷却计时 > 5)
            {
                使用普攻();
            }
            if (二技能冷却计时 <= 0 && 人机.水平距离判断() <= 16 && 人机.竖直距离判断() <= 1.5f && 是否启动时停 == false)
            {
                使用二技能();
            }
            if (二技能2段可接计时 > 0 && 人机.水平距离判断() <= 18 && 人机.竖直距离判断() <= 1.5f && 是否启动时停 == false)
            {
                使用二技能();
            }
        }
        else if (人机.人机状态 == "追击")
        {

            if (当前奥义点数 >= 4 && 人机.锁定目标.是否无敌 == false && 人机.锁定目标.替身冷却计时 > 4)
            {
                使用普攻();
            }
            if (二技能冷却计时 <= 0 && 人机.水平距离判断() <= 13 && 人机.竖直距离判断() <= 2 && 是否启动时停 == false)
            {
                使用二技能();
            }
            if (二技能2段可接计时 > 0 && 人机.水平距离判断() <= 18 && 人机.竖直距离判断() <= 1.5f && 是否启动时停 == false)
            {
                使用二技能();
            }
            if (二技能冷却计时 <= 0 && 人机.水平距离判断() <= 10 && 人机.竖直距离判断() <= 1.2f && 是否启动时停 == true)
            {
                使用二技能();
            }

            if (一技能冷却计时 <= 0 && 人机.水平距离判断() <= 13 && 人机.竖直距离判断() <= 1.5f && 是否启动时停 == false && 特殊形态 != "强化普攻")
            {
                使用一技能();

            }
            if (一技能冷却计时 <= 0 && 人机.水平距离判断() <= 15 && 人机.竖直距离判断() <= 1.5f && 是否启动时停 == false && 特殊形态 == "强化普攻")
            {
                使用一技能();

            }
            if (一技能冷却计时 <= 0 && 人机.水平距离判断() <= 13 && 人机.竖直距离判断() <= 1.5f && 是否启动时停 == true)
            {
                使用一技能();

            }
            if (攻击状态 == "普攻3段" && 人机.水平距离判断() <= 7 && 人机.竖直距离判断() <= 1.5f && 特殊形态 != "强化普攻")
            {
                使用普攻();
            }
            if (攻击状态 == "无" && 人机.水平距离判断() <= 13 && 人机.竖直距离判断() <= 1.5f && 特殊形态 == "强化普攻")
            {
                使用普攻();
            }
            // While any enhanced combo stage is playing, it keeps pressing 普攻 whenever the target
            // is within 20 horizontally, which keeps the 3 → 4 → 5 loop running.
            if (攻击状态 == "强化普攻1" || 攻击状态 == "强化普攻1原地" || 攻击状态 == "强化普攻2" || 攻击状态 == "强化普攻3" || 攻击状态 == "强化普攻4" || 攻击状态 == "强化普攻5")
            {
                if (人机.水平距离判断() <= 20 && 人机.竖直距离判断() <= 1.5f)
                {
                    使用普攻();
                }
            }

            if (子技能一可接 == true && 人机.水平距离判断() <= 14 && 人机.竖直距离判断() <= 1.5f)
            {
                使用子技能一();

            }

            if ((攻击状态 == "一技能1段" || 攻击状态 == "一技能1段长") && (人机.水平距离判断() <= 10 && 人机.竖直距离判断() <= 2 && 人机.锁定目标.霸体等级 > 1))
            {
                使用普攻();
            }
        }
        else if (人机.人机状态 == "走位")
        {

            if (当前奥义点数 > 1 && 替身冷却 <= 0 && 人机.水平距离判断() <= 6 && 人机.竖直距离判断() <= 2)
            {
                // Reads as (target attacking and not in "替身") or 人机.是否躲避通灵, because && binds
                // tighter than ||.
                if (人机.锁定目标.攻击状态 != "无" && 人机.锁定目标.攻击状态 != "替身" || 人机.是否躲避通灵)
                {
                    使用替身();
                }
            }
            if (子技能一可接 == true && 人机.水平距离判断() <= 14 && 人机.竖直距离判断() <= 1.5f)
            {
                使用子技能一();
            }
        }
    }
    /// <summary>
    /// After the base reset, energy is raised to at least 95 and never lowered, so 98 stays 98.
    /// </summary>
    public override void 冷却重置()
    {
        base.冷却重置();
        if (当前能量 < 95)
        {
            当前能量 = 95;
        }
    }
}
