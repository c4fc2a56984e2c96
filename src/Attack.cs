/*
 * A 2D trigger hitbox. OnTriggerEnter2D adds each Character whose 角色归属 differs from 归属 to
 * allEnemys, and OnTriggerExit2D drops it. Update periodically passes the listed, non-invincible
 * enemies to the virtual 攻击命中判定. Subclasses pick among 仅伤害效果, 通用攻击效果 and 抓取攻击效果. These settle the
 * hit through 命中结算 (damage, 奥义 points, combo, shake, flash, sound, callback), apply reactions, and
 * usually remove the enemy so it is not processed again while it stays inside. Callbacks, sounds
 * and custom effects come from 绑定特效 when set, otherwise from 绑定角色; damage and 奥义 points always
 * read 绑定角色.
 */
using System.Collections.Generic;
using UnityEngine;

public class Attack : MonoBehaviour
{
    /// <summary>
    /// Only matters together with a null 绑定特效: such a box is destroyed as soon as 绑定角色 leaves the 无
    /// hit state.
    /// </summary>
    public bool 是否随身框;
    [Header("绑定角色")]
    public string 说明;
    public string 归属;
    public Character 绑定角色;
    public 攻击特效脚本 绑定特效;
    public BoxCollider2D 碰撞组件;
    public float 持续时间;
    public int 攻击伤害;
    public int 攻击强度;
    public string 给豆类型;
    public string 对浮空效果;
    public float 对浮空参数;
    public string 对浮空受击动作;
    public string 对站立效果;
    public float 对站立参数;
    public string 对站立受击动作;
    public string 对躺地效果;
    public float 对躺地参数;
    public string 对躺地受击动作;
    public float 抓取高度;
    public string 对抓取受击动作;
    public string 抓取效果;
    public bool 抓取是否对地;
    public float 抓取时间;
    public string 抓取标志;
    public string 破抓标志;
    public float 抓取水平偏移;
    public int 抓取偏移方向;
    public string 击退效果;
    public int 击退强度;
    public int 击退方向;
    public float 击退距离;
    public float 击退速度;
    public float 击退阻力;
    public string 吸附效果;
    public float 吸附水平位置;
    public float 吸附距离;
    public float 吸附速度;
    public float 卡肉时间;
    public float 自身卡肉时间;
    public string 抖动类型;
    public int 抖动参数;
    public int 命中音效索引;
    public string 命中特效类型;
    public int 命中特效参数;
    public string 命中滤镜;
    public Transform 攻击框位置;
    public float 额外伤害加成;

    [Header("碰撞检测")]
    public List<Character> allEnemys = new List<Character>();
    /// <summary>
    /// Seconds between hit checks in Update.
    /// </summary>
    private float declineInterval = 0.04f;
    /// <summary>
    /// Starts just under the interval, so the first check comes after only 0.01 s; a first frame of
    /// 0.016 s already reaches 0.046 and fires.
    /// </summary>
    private float curTime = 0.03f;

    [Header("攻击效果")]
    public float[] 对空范围 = new float[2];
    public string 对抓取效果 = "暂无";
    public string 命中回调 = "暂无";
    public string 抓取回调 = "暂无";

    [Header("命中特效")]
    public GameObject[] 命中特效集 = new GameObject[3];

    public void 初始化()
    {
    }

    private void Update()
    {
        //随身攻击框在角色受击时销毁
        if (是否随身框 && 绑定角色 != null && 绑定特效 == null && 绑定角色.受击状态 != "无")
        {
            // Destroy is deferred to the end of the frame, so the hit checks below still run this
            // frame.
            Destroy(gameObject);
        }
        if (allEnemys != null)
        {
            curTime += Time.deltaTime;
            // The timer resets to zero rather than subtracting the interval, so any overshoot
            // beyond 0.04 s is dropped.
            if (curTime >= declineInterval)
            {
                curTime = 0f;
                for (int i = 0; i < allEnemys.Count; i++)
                {
                    // Invincible enemies are skipped but stay listed, so they can still be hit on
                    // a later check if they remain inside after invincibility ends.
                    if (!allEnemys[i].是否无敌)
                    {
                        攻击命中判定(allEnemys[i]);
                    }
                }
            }
        }
    }

    /// <summary>
    /// The base version does nothing; the hit behaviour comes entirely from an override.
    /// </summary>
    public virtual void 攻击命中判定(Character 敌人)
    {
    }

    /// <summary>
    /// Settles the hit without self hitstop and with no knockback, pull or grab, then removes the
    /// enemy.
    /// </summary>
    protected void 仅伤害效果(Character 敌人)
    {
        命中结算(敌人, false);
        生成命中特效(敌人, 命中特效类型);
        allEnemys.Remove(敌人);
    }

    protected void 通用攻击效果(Character 敌人, string 攻击效果, float 攻击效果参数, string 受击动作, int 通用攻击强度)
    {
        // 暂无, 纯吸附 and 检测 deal no damage here; 检测 fires only the hit callback, at its own branch.
        if (攻击效果 != "暂无" && 攻击效果 != "纯吸附" && 攻击效果 != "检测")
        {
            命中结算(敌人, true);
        }

        if (攻击效果 == "击飞")
        {
            施加卡肉(敌人);
            敌人.击飞(通用攻击强度, 攻击效果参数, 受击动作);
            命中收尾(敌人);
        }
        else if (攻击效果 == "击落")
        {
            施加卡肉(敌人);
            敌人.击落(通用攻击强度, 攻击效果参数, 受击动作);
            命中收尾(敌人);
        }
        else if (攻击效果 == "僵直")
        {
            施加卡肉(敌人);
            // The stun passed is shortened by the hitstop, e.g. a parameter of 0.5 with 卡肉时间 0.1
            // gives 0.4.
            敌人.僵直(通用攻击强度, 攻击效果参数 - 卡肉时间, 受击动作);
            命中收尾(敌人);
        }
        else if (攻击效果 == "触地" && 敌人.受击状态 == "躺地")
        {
            施加卡肉(敌人);
            // If the enemy cannot get up, it gets no stun but still receives the pull, knockback
            // and hit effect.
            if (敌人.是否可起立)
            {
                敌人.僵直(通用攻击强度, 攻击效果参数 - 卡肉时间, 受击动作);
            }
            命中收尾(敌人);
        }
        else if (攻击效果 == "浮空")
        {
            施加卡肉(敌人);
            敌人.浮空(通用攻击强度, 攻击效果参数, 受击动作);
            命中收尾(敌人);
        }
        else if (攻击效果 == "纯吸附")
        {
            // Pulls the enemy toward the box without damage, hitstop or hit effect.
            吸附敌人(敌人);
            allEnemys.Remove(敌人);
        }
        else if (攻击效果 == "纯伤害")
        {
            // Damage was settled above; there is no hitstop, knockback or hit effect.
            allEnemys.Remove(敌人);
        }
        else if (攻击效果 == "检测")
        {
            触发命中回调(敌人);
            allEnemys.Remove(敌人);
        }
        else if (攻击效果 != "暂无")
        {
            // For 暂无 nothing happens and the enemy stays listed, so every later check runs this
            // method again with no effect.
            allEnemys.Remove(敌人);
        }
    }

    protected void 抓取攻击效果(Character 敌人, string 攻击效果, float 攻击效果参数, string 受击动作)
    {
        if (攻击效果 != "暂无")
        {
            // A grab never applies self hitstop.
            命中结算(敌人, false);
            if (抓取回调 != "暂无")
            {
                if (绑定特效 != null)
                {
                    // The grab callback fires only for 霸体等级 of 2 or less, the same threshold that
                    // gates positioning below.
                    if (敌人.霸体等级 <= 2)
                    {
                        绑定特效.GetComponent<攻击特效脚本>().抓取回调(抓取回调, 绑定角色, 敌人);
                    }
                }
                else if (绑定角色 != null && 敌人.霸体等级 <= 2)
                {
                    绑定角色.GetComponent<Character>().抓取回调(抓取回调, 绑定角色, 敌人);
                }
            }
        }

        if (攻击效果 == "原地抓取")
        {
            // In-place grab, with no 霸体 check: the grab and the configured knockback are both
            // applied.
            敌人.抓取(攻击效果参数, 受击动作, 抓取时间, 抓取标志, 击退方向);
            敌人.击退(击退效果, 击退强度, 击退方向, 击退速度, 击退阻力);
            生成命中特效(敌人, 命中特效类型);
            敌人.格挡结算();
            allEnemys.Remove(敌人);
        }
        else if (攻击效果 == "固定抓取")
        {
            // Every knockback effect except 水平击退 becomes 停止, so the enemy is held in place.
            if (击退效果 != "水平击退")
            {
                敌人.击退("停止", 击退强度, 击退方向, 击退速度, 击退阻力);
            }
            else
            {
                敌人.击退("水平击退", 击退强度, 击退方向, 击退速度, 击退阻力);
            }
            if (敌人.霸体等级 <= 2)
            {
                // Snaps the enemy's base onto the box position plus the horizontal offset and
                // keeps its z, e.g. box x 3 and offset 1.5 give x 4.5.
                敌人.底座位置.position = new Vector3(攻击框位置.position.x + 抓取水平偏移, 攻击框位置.position.y, 敌人.底座位置.position.z);
                敌人.抓取(攻击效果参数, 受击动作, 抓取时间, 抓取标志, 击退方向);
            }
            生成命中特效(敌人, 命中特效类型);
            敌人.格挡结算();
            allEnemys.Remove(敌人);
        }
        else if (攻击效果 == "跟随抓取")
        {
            if (敌人.霸体等级 <= 2)
            {
                // The enemy follows the bound effect's 特效底座 if there is one, otherwise 绑定角色.
                // 攻击效果参数 is the y part of the follow offset.
                if (绑定特效)
                {
                    敌人.跟随抓取(绑定特效.特效底座.transform, 受击动作, 抓取时间, 抓取标志, 击退方向, new Vector2(抓取水平偏移, 攻击效果参数));
                }
                else
                {
                    敌人.跟随抓取(绑定角色, 受击动作, 抓取时间, 抓取标志, 击退方向, new Vector2(抓取水平偏移, 攻击效果参数));
                }
            }
            生成命中特效(敌人, 命中特效类型);
            敌人.格挡结算();
            allEnemys.Remove(敌人);
        }
    }

    //伤害、给豆、连击、抖动、滤镜、音效与命中回调
    private void 命中结算(Character 敌人, bool 计算自身卡肉)
    {
        // 绑定角色 must be set, since its crit values are read; the last argument is true only for
        // 给豆类型 奥义.
        敌人.伤害结算(攻击伤害, 绑定角色.暴击率, 绑定角色.暴击倍率, 额外伤害加成, 给豆类型 == "奥义");
        给豆判定(给豆类型);
        if (计算自身卡肉)
        {
            绑定角色.自身卡肉(自身卡肉时间);
        }
        显示UI脚本.Instance.连击统计更新(敌人.角色归属);
        战斗通用事件.Instance.屏幕抖动(抖动类型, 抖动参数);
        生成命中滤镜(敌人, 命中滤镜);
        播放命中音效(命中音效索引);
        触发命中回调(敌人);
    }

    /// <summary>
    /// 绑定特效 takes priority over 绑定角色 as the receiver; 暂无 disables the callback entirely.
    /// </summary>
    private void 触发命中回调(Character 敌人)
    {
        if (命中回调 == "暂无")
        {
            return;
        }
        if (绑定特效 != null)
        {
            绑定特效.GetComponent<攻击特效脚本>().命中回调(命中回调, 绑定角色, 敌人);
        }
        else if (绑定角色 != null)
        {
            绑定角色.GetComponent<Character>().命中回调(命中回调, 绑定角色, 敌人);
        }
    }

    private void 施加卡肉(Character 敌人)
    {
        // A zero or negative 卡肉时间 applies no hitstop to the enemy.
        if (卡肉时间 > 0f)
        {
            敌人.卡肉(卡肉时间);
        }
    }

    private void 吸附敌人(Character 敌人)
    {
        // The pull target is the box position shifted by 吸附水平位置, e.g. box x 2 and offset -1 give x
        // 1.
        敌人.吸附(击退强度, 吸附效果, 攻击框位置.position.x + 吸附水平位置, 攻击框位置.position.y, 吸附距离, 吸附速度);
    }

    //吸附、击退、命中特效、格挡结算并移出列表
    private void 命中收尾(Character 敌人)
    {
        吸附敌人(敌人);
        敌人.击退(击退效果, 击退强度, 击退方向, 击退速度, 击退阻力);
        生成命中特效(敌人, 命中特效类型);
        敌人.格挡结算();
        allEnemys.Remove(敌人);
    }

    private void 生成命中滤镜(Character 敌人, string 命中滤镜)
    {
        // Any string not listed, including 暂无, shows no flash.
        switch (命中滤镜)
        {
            case "闪白":
                闪烁(敌人, 0.7f, Color.white);
                break;
            case "闪红":
                闪烁(敌人, 0.7f, Color.red);
                break;
            case "闪蓝":
                闪烁(敌人, 0.7f, Color.blue);
                break;
            case "闪黑":
                闪烁(敌人, 0.95f, Color.black);
                break;
            case "闪黄":
                闪烁(敌人, 0.95f, Color.yellow);
                break;
            case "闪灰":
                闪烁(敌人, 0.8f, Color.gray);
                break;
            case "闪绿":
                闪烁(敌人, 0.5f, Color.green);
                break;
            case "闪紫":
                闪烁(敌人, 0.75f, new Color(0.65f, 0f, 1f, 1f));
                break;
        }
    }

    private void 闪烁(Character 敌人, float 强度, Color 颜色)
    {
        敌人.角色贴图.material.SetFloat("_FlashAmount", 强度);
        敌人.角色贴图.material.SetColor("_FlashColor", 颜色);
        // The shader flash values are set before the 0.3 passed to 命中滤镜.
        敌人.命中滤镜(0.3f);
    }

    private void 播放命中音效(int 命中音效索引)
    {
        if (绑定特效 != null)
        {
            // When an effect is bound but the index is past the end of its list, no sound plays
            // and there is no fallback to the character's list.
            if (绑定特效.命中音效.Count > 命中音效索引)
            {
                音频管理脚本.Instance.播放音频(绑定特效.命中音效[命中音效索引], 1f);
            }
        }
        else if (绑定角色 != null && 绑定角色.命中音效.Count > 命中音效索引)
        {
            音频管理脚本.Instance.播放音频(绑定角色.命中音效[命中音效索引], 1f);
        }
    }

    //浮空或躺地的敌人特效位置较低
    private Vector3 命中特效位置(Character 敌人, bool 随机偏移)
    {
        Vector3 敌人位置 = 敌人.transform.position;
        bool 低位 = 敌人.受击状态 == "浮空" || 敌人.受击状态 == "躺地";
        // A standing enemy at y 1 gets its effect at 3.5 with up to 0.3 of random jitter, while a
        // low enemy gets 1.5 with up to 0.1.
        float 高度 = 低位 ? 0.5f : 2.5f;
        float 偏移 = 0f;
        if (随机偏移)
        {
            float 范围 = 低位 ? 0.1f : 0.3f;
            偏移 = Random.Range(-范围, 范围);
        }
        return new Vector3(敌人位置.x, 敌人位置.y + 高度 + 偏移, 敌人位置.z);
    }

    private void 生成命中特效(Character 敌人, string 命中特效)
    {
        if (命中特效 == "打击")
        {
            GameObject 打击特效 = ObjectPool.Instance.GetObject(命中特效集[0]);
            打击特效.transform.position = 命中特效位置(敌人, true);
            // The animator state name is the prefix plus the parameter, e.g. 3 plays 打击特效3.
            打击特效.GetComponent<Animator>().Play("打击特效" + 命中特效参数.ToString());
            // Only variants 5 to 7 are turned to match 击退方向; other variants keep whatever rotation
            // the pooled object had.
            if (命中特效参数 == 5 || 命中特效参数 == 6 || 命中特效参数 == 7)
            {
                if (击退方向 == -1)
                {
                    打击特效.transform.rotation = new Quaternion(0f, 180f, 0f, 0f);
                }
                else
                {
                    打击特效.transform.rotation = Quaternion.identity;
                }
            }
        }
        else if (命中特效 == "斩击")
        {
            GameObject 斩击特效 = ObjectPool.Instance.GetObject(命中特效集[1]);
            斩击特效.transform.position = 命中特效位置(敌人, true);
            斩击特效.GetComponent<Animator>().Play("斩击特效" + 命中特效参数.ToString());
            斩击特效.transform.eulerAngles = new Vector3(0f, 0f, Random.Range(0f, 360f));
        }
        else if (命中特效 == "属性")
        {
            GameObject 属性特效 = ObjectPool.Instance.GetObject(命中特效集[2]);
            属性特效.transform.position = 命中特效位置(敌人, false);
            // Parented to the enemy and placed without jitter, so the effect moves with it.
            属性特效.transform.parent = 敌人.transform;
            属性特效.GetComponent<纯特效脚本>().初始化(null, 属性特效);
            属性特效.GetComponent<Animator>().Play("属性特效" + 命中特效参数.ToString());
        }
        else if (命中特效 == "自定义")
        {
            GameObject 自定义特效;
            if (绑定特效)
            {
                // 命中特效参数 indexes the 通用特效预制体 list of the bound effect, or of 绑定角色 if there is
                // none.
                自定义特效 = ObjectPool.Instance.GetObject(绑定特效.通用特效预制体[命中特效参数]);
            }
            else
            {
                自定义特效 = ObjectPool.Instance.GetObject(绑定角色.通用特效预制体[命中特效参数]);
            }
            自定义特效.transform.position = 命中特效位置(敌人, true);
            自定义特效.transform.eulerAngles = new Vector3(0f, 0f, Random.Range(0f, 360f));
        }
    }

    //每个技能首次命中时增加一点奥义
    private void 给豆判定(string 给豆类型)
    {
        if (给豆类型 == "一技能" && !绑定角色.一技能命中)
        {
            绑定角色.一技能命中 = true;
            增加奥义点数();
        }
        else if (给豆类型 == "二技能" && !绑定角色.二技能命中)
        {
            绑定角色.二技能命中 = true;
            增加奥义点数();
        }
        else if (给豆类型 == "组合技")
        {
            // 组合技 marks whichever skill is still unmarked, one per hit; once both are marked it
            // gives nothing.
            if (!绑定角色.一技能命中)
            {
                绑定角色.一技能命中 = true;
                增加奥义点数();
            }
            else if (!绑定角色.二技能命中)
            {
                绑定角色.二技能命中 = true;
                增加奥义点数();
            }
        }
    }

    private void 增加奥义点数()
    {
        // Points stop at 总奥义点数; a hit at the cap adds nothing.
        if (绑定角色.当前奥义点数 < 绑定角色.总奥义点数)
        {
            绑定角色.当前奥义点数 += 1;
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        Character 角色 = other.GetComponentInChildren<Character>();
        // The Character is looked up under the entering collider; same-side characters and ones
        // already listed are ignored.
        if (角色 != null && !allEnemys.Contains(角色) && 归属 != 角色.角色归属)
        {
            allEnemys.Add(角色);
        }
    }

    private void OnTriggerExit2D(Collider2D other)
    {
        Character 角色 = other.GetComponentInChildren<Character>();
        // An enemy that leaves before the next timed check is never processed.
        if (角色 != null && allEnemys.Contains(角色))
        {
            allEnemys.Remove(角色);
        }
    }
}
