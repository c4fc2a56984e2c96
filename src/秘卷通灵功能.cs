/*
 * Turns scroll (秘卷) and summon (通灵) names into in-battle effects for a Character: cooldowns,
 * spawned attack or visual effects, sounds and timed stat changes. 秘卷 and 通灵 are the cast paths,
 * 受击秘卷 and 受击通灵 the hit-triggered variants for the few names that have one, and 小队秘卷切人 / 小队通灵切人
 * swap the active member of the endless-mode squad. Timed buffs are coroutines run on this
 * singleton that add an amount, wait, then subtract the same amount. The Character, the
 * battle-event singleton and the UI singletons are used directly and must already exist when these
 * methods are called.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class 秘卷通灵功能 : MonoBehaviour
{
    /// <summary>
    /// Global access point set in Awake; other scripts reach these methods through it rather than
    /// holding a reference.
    /// </summary>
    public static 秘卷通灵功能 Instance { get; private set; }

    /// <summary>
    /// Keeps the first instance. Any later one destroys its whole GameObject, not just this
    /// component, and returns before it can overwrite Instance.
    /// </summary>
    private void Awake()
    {
        // 单例逻辑
        if (Instance != null)
        {
            // The early return matters: without it the duplicate would still assign itself to
            // Instance on the next line.
            Destroy(gameObject);
            return;
        }
        Instance = this;
    }

    /// <summary>
    /// Dispatches on 秘卷名称 with a run of independent if blocks. The names are distinct literals, so
    /// at most one block runs, and an unknown name does nothing, not even a cooldown. Most blocks
    /// call 技能冷却("秘卷", seconds) first and then spawn an effect whose x offset is multiplied by
    /// 攻击方向.x so it mirrors with facing; for example 雷电击 facing left spawns at base x − 3. 角色名称 is
    /// not read by any branch.
    /// </summary>
    public void 秘卷(string 秘卷名称, Character 绑定角色, string 角色名称)
    {
        // Grants two 奥义 points on top of the current count; nothing here caps the total.
        if (秘卷名称 == "查克拉")
        {
            绑定角色.技能冷却("秘卷", 20.0f);
            绑定角色.当前奥义点数 += 2;
            绑定角色.生成纯特效(Resources.Load<GameObject>("查克拉"), new Vector2(绑定角色.底座位置.position.x, 绑定角色.底座位置.position.y + 1.5f), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "查克拉", "不跟随", 绑定角色);
            播放音效(Resources.Load<AudioClip>("查克拉"), 1.0f);
        }

        // 禁用 only sets a 999-second 秘卷 cooldown, which blocks the scroll for the match without
        // spawning or playing anything.
        if (秘卷名称 == "禁用")
        {
            绑定角色.技能冷却("秘卷", 999.0f);
        }

        if (秘卷名称 == "雷电击")
        {
            绑定角色.技能冷却("秘卷", 15.0f);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("雷电击"), new Vector2(绑定角色.底座位置.position.x + 3.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "雷电击", 绑定角色, 绑定角色.角色归属);
        }

        if (秘卷名称 == "霸体")
        {
            绑定角色.技能冷却("秘卷", 30.0f);
            绑定角色.霸体(4.5f);
            播放音效(Resources.Load<AudioClip>("霸体"), 1.0f);
        }

        // Besides the attack effect, removes the character's 负面效果脚本 component if one is attached;
        // GetComponent returns only the first, so only one such component goes per cast.
        if (秘卷名称 == "散")
        {
            绑定角色.技能冷却("秘卷", 23.0f);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("散"), new Vector2(绑定角色.底座位置.position.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "散", 绑定角色, 绑定角色.角色归属);
            if (绑定角色.GetComponent<负面效果脚本>())
            {
                Destroy(绑定角色.GetComponent<负面效果脚本>());
            }
        }

        if (秘卷名称 == "水牢术")
        {
            绑定角色.技能冷却("秘卷", 23.0f);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("水牢术"), new Vector2(绑定角色.底座位置.position.x + 4.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "水牢术", 绑定角色, 绑定角色.角色归属);
            播放音效(Resources.Load<AudioClip>("秘卷通用"), 1.0f);
        }

        // The buff effect here is a visual that follows the character for 6 seconds; no stat is
        // changed in this block.
        if (秘卷名称 == "怒")
        {
            绑定角色.技能冷却("秘卷", 26.0f);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("怒"), new Vector2(绑定角色.底座位置.position.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "怒", 绑定角色, 绑定角色.角色归属);
            绑定角色.生成纯特效(Resources.Load<GameObject>("buff特效"), new Vector2(绑定角色.底座位置.position.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "攻击增加", "跟随角色", 绑定角色, 6.0f);
        }

        if (秘卷名称 == "子弹")
        {
            绑定角色.技能冷却("秘卷", 17.0f);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("子弹"), new Vector2(绑定角色.底座位置.position.x + 2.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "子弹", 绑定角色, 绑定角色.角色归属);
        }

        // Two modes keyed on the 时空间强化 entry in 特殊标志位表: without it a 20-second horizontal teleport
        // of 12, with it a 25-second 四面瞬移(12, 2) that also consumes the entry.
        if (秘卷名称 == "时空间")
        {
            if (!绑定角色.特殊标志位表.Contains("时空间强化"))
            {
                绑定角色.技能冷却("秘卷", 20.0f);
                绑定角色.生成攻击特效(Resources.Load<GameObject>("时空间"), new Vector2(绑定角色.底座位置.position.x + 0.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "时空间", 绑定角色, 绑定角色.角色归属);
                // The shrink effect is spawned before the teleport and the expand effect after it,
                // both from 底座位置. If 水平瞬移 moves the base right away, the two effects mark the
                // start and end points, so keep this order.
                绑定角色.生成纯特效(Resources.Load<GameObject>("时空间特效"), new Vector2(绑定角色.底座位置.position.x + 0.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y + 2.0f), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "时空间特效缩小", "不跟随", 绑定角色);
                绑定角色.水平瞬移(12.0f);
                播放音效(Resources.Load<AudioClip>("时空间插镖位移"), 1.0f);
                绑定角色.生成纯特效(Resources.Load<GameObject>("时空间特效"), new Vector2(绑定角色.底座位置.position.x + 0.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y + 2.0f), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "时空间特效放大", "不跟随", 绑定角色);
            }
            else
            {
                绑定角色.技能冷却("秘卷", 25.0f);
                // Removing the entry first means the next cast falls back to the plain 20-second
                // mode unless something adds the entry again.
                绑定角色.特殊标志位表.Remove("时空间强化");
                绑定角色.生成纯特效(Resources.Load<GameObject>("时空间特效"), new Vector2(绑定角色.底座位置.position.x + 0.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y + 2.0f), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "时空间特效缩小", "不跟随", 绑定角色);
                绑定角色.四面瞬移(12.0f, 2.0f);
                播放音效(Resources.Load<AudioClip>("时空间不插镖位移"), 1.0f);
                绑定角色.生成纯特效(Resources.Load<GameObject>("时空间特效"), new Vector2(绑定角色.底座位置.position.x + 0.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y + 2.0f), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "时空间特效放大", "不跟随", 绑定角色);
            }
        }

        // Shortens the other three skill timers by 6 seconds each, clamped to [0.1, 99]. A timer
        // at 10 becomes 4, one at 4 becomes 0.1 instead of −2, and one already at 0 is raised to
        // 0.1.
        if (秘卷名称 == "复")
        {
            绑定角色.技能冷却("秘卷", 25.0f);
            绑定角色.生成纯特效(Resources.Load<GameObject>("查克拉"), new Vector2(绑定角色.底座位置.position.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "复", "跟随角色", 绑定角色);
            绑定角色.一技能冷却计时 = Mathf.Clamp(绑定角色.一技能冷却计时 - 6.0f, 0.1f, 99);
            绑定角色.二技能冷却计时 = Mathf.Clamp(绑定角色.二技能冷却计时 - 6.0f, 0.1f, 99);
            绑定角色.奥义冷却计时 = Mathf.Clamp(绑定角色.奥义冷却计时 - 6.0f, 0.1f, 99);
            播放音效(Resources.Load<AudioClip>("查克拉"), 1.0f);
        }

        if (秘卷名称 == "火炎阵")
        {
            绑定角色.技能冷却("秘卷", 25.0f);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("火炎阵"), new Vector2(绑定角色.底座位置.position.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "火炎阵", 绑定角色, 绑定角色.角色归属);
        }

        if (秘卷名称 == "反")
        {
            绑定角色.技能冷却("秘卷", 22.0f);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("反"), new Vector2(绑定角色.底座位置.position.x, 绑定角色.底座位置.position.y + 2.0f), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "反", 绑定角色, 绑定角色.角色归属);
            播放音效(Resources.Load<AudioClip>("秘卷通用"), 1.0f);
        }

        if (秘卷名称 == "风杀阵")
        {
            绑定角色.技能冷却("秘卷", 25.0f);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("风杀阵"), new Vector2(绑定角色.底座位置.position.x + 1.5f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "风杀阵", 绑定角色, 绑定角色.角色归属);
        }

        if (秘卷名称 == "豪火矢")
        {
            绑定角色.技能冷却("秘卷", 20.0f);
            // Exact float comparison: only a y of exactly 0 picks the straight line, and any other
            // value, however small, picks the slanted spread.
            if (绑定角色.输入方向.y == 0)
            {
                绑定角色.生成攻击特效(Resources.Load<GameObject>("豪火矢"), new Vector2(绑定角色.底座位置.position.x + 3.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "豪火矢", 绑定角色, 绑定角色.角色归属, "暂无", 1);
                绑定角色.生成攻击特效(Resources.Load<GameObject>("豪火矢"), new Vector2(绑定角色.底座位置.position.x + 9.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "豪火矢", 绑定角色, 绑定角色.角色归属, "暂无", 2);
                绑定角色.生成攻击特效(Resources.Load<GameObject>("豪火矢"), new Vector2(绑定角色.底座位置.position.x + 15.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "豪火矢", 绑定角色, 绑定角色.角色归属, "暂无", 3);
            }
            else
            {
                绑定角色.生成攻击特效(Resources.Load<GameObject>("豪火矢"), new Vector2(绑定角色.底座位置.position.x + 3.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "豪火矢", 绑定角色, 绑定角色.角色归属, "暂无", 1);
                绑定角色.生成攻击特效(Resources.Load<GameObject>("豪火矢"), new Vector2(绑定角色.底座位置.position.x + 7.5f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y + 2.0f * 绑定角色.输入方向.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "豪火矢", 绑定角色, 绑定角色.角色归属, "暂无", 2);
                绑定角色.生成攻击特效(Resources.Load<GameObject>("豪火矢"), new Vector2(绑定角色.底座位置.position.x + 13.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y + 4.0f * 绑定角色.输入方向.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "豪火矢", 绑定角色, 绑定角色.角色归属, "暂无", 3);
            }
        }

        if (秘卷名称 == "朗枪")
        {
            绑定角色.技能冷却("秘卷", 28.0f);
            // Horizontal input pushes the spear further along x and vertical input lifts it.
            // Facing right with input (1, 1) it lands 7 + 3 = 10 units ahead and 2.5 units up;
            // with no input it sits 7 ahead at base height.
            绑定角色.生成攻击特效(Resources.Load<GameObject>("朗枪"), new Vector2(绑定角色.底座位置.position.x + 7.0f * 绑定角色.攻击方向.x + 3.0f * 绑定角色.输入方向.x, 绑定角色.底座位置.position.y + 2.5f * 绑定角色.输入方向.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "朗枪", 绑定角色, 绑定角色.角色归属);
            播放音效(Resources.Load<AudioClip>("秘卷通用"), 1.0f);
        }

        // Unlike the other blocks, the sound is played before the cooldown and spawn; the order
        // has no effect on the result.
        if (秘卷名称 == "毒池")
        {
            播放音效(Resources.Load<AudioClip>("秘卷通用"), 1.0f);
            绑定角色.技能冷却("秘卷", 25.0f);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("毒池"), new Vector2(绑定角色.底座位置.position.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "毒池", 绑定角色, 绑定角色.角色归属);
        }

        if (秘卷名称 == "鬼灯笼")
        {
            绑定角色.技能冷却("秘卷", 14.0f);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("鬼灯笼"), new Vector2(绑定角色.底座位置.position.x + 2.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "鬼灯笼", 绑定角色, 绑定角色.角色归属);
        }
        
        if (秘卷名称 == "气旋")
        {
            绑定角色.技能冷却("秘卷", 25.0f);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("气旋"), new Vector2(绑定角色.底座位置.position.x + 4.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "气旋", 绑定角色, 绑定角色.角色归属);
        }

        if (秘卷名称 == "傀儡术")
        {
            绑定角色.技能冷却("秘卷", 18.0f);
            // Two puppets are spawned 2 units behind the character, one 1 unit above and one 1
            // unit below the base.
            绑定角色.生成攻击特效(Resources.Load<GameObject>("傀儡术"), new Vector2(绑定角色.底座位置.position.x - 2.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y + 1.0f), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "傀儡术", 绑定角色, 绑定角色.角色归属);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("傀儡术"), new Vector2(绑定角色.底座位置.position.x - 2.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y - 1.0f), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "傀儡术", 绑定角色, 绑定角色.角色归属);
            播放音效(Resources.Load<AudioClip>("秘卷通用"), 1.0f);
        }

        if (秘卷名称 == "斩龙剑")
        {
            绑定角色.技能冷却("秘卷", 16.0f);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("斩龙剑"), new Vector2(绑定角色.底座位置.position.x + 0.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "斩龙剑", 绑定角色, 绑定角色.角色归属);
        }

        if (秘卷名称 == "粽子")
        {
            绑定角色.技能冷却("秘卷", 16.0f);
            // The random value picks the variant label 粽子1, 粽子2 or 粽子3 for the same prefab and
            // position; any value outside 0 to 2 hits the empty default, so the cooldown is spent
            // with nothing spawned.
            switch (MyTools.生成随机数(0, 2))
            {
                case 0:
                    绑定角色.生成攻击特效(Resources.Load<GameObject>("粽子"), new Vector2(绑定角色.底座位置.position.x + 6.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "粽子1", 绑定角色, 绑定角色.角色归属);
                    break;
                case 1:
                    绑定角色.生成攻击特效(Resources.Load<GameObject>("粽子"), new Vector2(绑定角色.底座位置.position.x + 6.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "粽子2", 绑定角色, 绑定角色.角色归属);
                    break;
                case 2:
                    绑定角色.生成攻击特效(Resources.Load<GameObject>("粽子"), new Vector2(绑定角色.底座位置.position.x + 6.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "粽子3", 绑定角色, 绑定角色.角色归属);
                    break;
                default:
                    break;
            }
        }

        if (秘卷名称 == "影分身")
        {
            绑定角色.技能冷却("秘卷", 20.0f);
            // Reuses the 傀儡术 prefab; only the label 影分身 and the position 1 unit ahead differ.
            绑定角色.生成攻击特效(Resources.Load<GameObject>("傀儡术"), new Vector2(绑定角色.底座位置.position.x + 1.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "影分身", 绑定角色, 绑定角色.角色归属);
            播放音效(Resources.Load<AudioClip>("秘卷通用"), 1.0f);
        }

        if (秘卷名称 == "扦插")
        {
            绑定角色.技能冷却("秘卷", 26.0f);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("扦插"), new Vector2(绑定角色.底座位置.position.x + 5.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "扦插", 绑定角色, 绑定角色.角色归属);
        }

        if (秘卷名称 == "死亡笔记")
        {
            绑定角色.技能冷却("秘卷", 18.0f);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("死亡笔记"), new Vector2(绑定角色.底座位置.position.x + 4.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "死亡笔记", 绑定角色, 绑定角色.角色归属);
        }

        if (秘卷名称 == "龙骨炮")
        {
            绑定角色.技能冷却("秘卷", 19.0f);
            // The only scroll whose vertical offset follows 攻击方向.y (0.8 per unit), so a facing
            // vector with y set raises or lowers the shot.
            绑定角色.生成攻击特效(Resources.Load<GameObject>("龙骨炮"), new Vector2(绑定角色.底座位置.position.x + 5.5f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y + 0.8f * 绑定角色.攻击方向.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "龙骨炮", 绑定角色, 绑定角色.角色归属);
        }

        if (秘卷名称 == "八连臭火")
        {
            绑定角色.技能冷却("秘卷", 22.0f);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("八连臭火"), new Vector2(绑定角色.底座位置.position.x + 1.5f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "八连臭火", 绑定角色, 绑定角色.角色归属);
        }

        if (秘卷名称 == "水龙卷")
        {
            绑定角色.技能冷却("秘卷", 20.0f);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("水龙卷"), new Vector2(绑定角色.底座位置.position.x + 2.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "水龙卷", 绑定角色, 绑定角色.角色归属);
        }

        // Shows the effect, heals, then attaches an 愈脚本 and passes it the character, so any later
        // behaviour of this scroll lives in that component.
        if (秘卷名称 == "愈")
        {
            绑定角色.技能冷却("秘卷", 24.0f);
            绑定角色.生成纯特效(Resources.Load<GameObject>("查克拉"), new Vector2(绑定角色.底座位置.position.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "愈", "跟随角色", 绑定角色);
            // The heal is 4 % of 总血量 cast to int, which truncates: 1000 gives 40, 1249 gives 49.96
            // and so 49.
            绑定角色.血量回复((int)(绑定角色.总血量 * 0.04f));
            播放音效(Resources.Load<AudioClip>("查克拉"), 1.0f);
            // GetComponent runs right after AddComponent on the same object, so 初始化 has to come
            // after the add.
            绑定角色.gameObject.AddComponent<愈脚本>();
            绑定角色.GetComponent<愈脚本>().初始化(绑定角色);
        }

        if (秘卷名称 == "沸遁")
        {
            绑定角色.技能冷却("秘卷", 23.0f);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("沸遁"), new Vector2(绑定角色.底座位置.position.x + 0.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "沸遁", 绑定角色, 绑定角色.角色归属);
            // Two separate speed increases are requested, 0.15 for 2 seconds and 0.30 for 5
            // seconds; how they combine is up to 移速增加.
            绑定角色.移速增加(0.15f, 2.0f);
            绑定角色.移速增加(0.30f, 5.0f);
            播放音效(Resources.Load<AudioClip>("霸体"), 1.0f);
            绑定角色.gameObject.AddComponent<沸遁脚本>();
            绑定角色.GetComponent<沸遁脚本>().初始化(绑定角色);
        }

        if (秘卷名称 == "幻影剑")
        {
            绑定角色.技能冷却("秘卷", 20.0f);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("幻影剑"), new Vector2(绑定角色.底座位置.position.x + 0.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "幻影剑", 绑定角色, 绑定角色.角色归属);
        }
    }

    /// <summary>
    /// Hit-triggered scroll path. Only 幻影剑 reacts, with a longer 30-second cooldown than its
    /// 20-second cast and the 幻影剑受击 label on the same prefab; any other name does nothing.
    /// </summary>
    public void 受击秘卷(string 秘卷名称, Character 绑定角色, string 角色名称)
    {
        if (秘卷名称 == "幻影剑")
        {
            绑定角色.技能冷却("秘卷", 30.0f);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("幻影剑"), new Vector2(绑定角色.底座位置.position.x + 0.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "幻影剑受击", 绑定角色, 绑定角色.角色归属);
        }
    }

    /// <summary>
    /// Summon dispatcher built the same way as 秘卷, with independent if blocks keyed on 通灵名称 and
    /// offsets mirrored by 攻击方向.x. Several blocks change cooldown, label or extra spawns when
    /// transform.parent.name equals a given instance name; such names carry the "(Clone)" suffix
    /// Unity gives instantiated objects, and a character with no parent would throw at that check.
    /// </summary>
    public void 通灵(string 通灵名称, Character 绑定角色, string 角色名称)
    {
        // The seal effect is spawned before any name check, so it appears even for 禁用 or an
        // unknown name.
        绑定角色.生成纯特效(Resources.Load<GameObject>("通灵印"), new Vector2(绑定角色.底座位置.position.x + 1.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "通灵印", "不跟随", 绑定角色);
        if (通灵名称 == "熊猫")
        {
            绑定角色.技能冷却("通灵", 35.0f);
            绑定角色.霸体(3.8f);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("熊猫"), new Vector2(绑定角色.底座位置.position.x + 7.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "熊猫", 绑定角色, 绑定角色.角色归属);
        }

        if (通灵名称 == "新春熊猫")
        {
            绑定角色.技能冷却("通灵", 35.0f);
            绑定角色.霸体(3.4f);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("熊猫"), new Vector2(绑定角色.底座位置.position.x + 7.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "新春熊猫", 绑定角色, 绑定角色.角色归属);
            绑定角色.生成纯特效(Resources.Load<GameObject>("buff特效"), new Vector2(绑定角色.底座位置.position.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "攻击增加", "跟随角色", 绑定角色, 10.0f);
            // Calls the crit coroutine directly with 10 and 10, which adds 10 to 暴击率 for 10
            // seconds, the same length as the 10-second buff visual above.
            StartCoroutine(秘卷通灵加暴击携程(10.0f, 10.0f, 绑定角色));
        }

        if (通灵名称 == "禁用")
        {
            // Writes the timer field directly instead of going through 技能冷却, unlike the 秘卷 禁用
            // case.
            绑定角色.通灵冷却计时 = 999.0f;
        }

        if (通灵名称 == "鲨鱼")
        {
            绑定角色.技能冷却("通灵", 35.0f);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("鲨鱼"), new Vector2(绑定角色.底座位置.position.x + 2.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "鲨鱼", 绑定角色, 绑定角色.角色归属);
            // Owners whose parent is named 鬼鲛(Clone) get a 25 % damage bonus for 10 seconds;
            // everyone else gets 15 %.
            if (绑定角色.transform.parent.name == "鬼鲛(Clone)")
            {
                StartCoroutine(通灵加攻击携程(0.25f, 10.0f, 绑定角色));
                // In the 强者 form two more sharks spawn 1 unit behind, 2.5 units above and below
                // the base.
                if (绑定角色.强化形态 == "强者")
                {
                    绑定角色.生成攻击特效(Resources.Load<GameObject>("鲨鱼"), new Vector2(绑定角色.底座位置.position.x - 1.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y + 2.5f), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "鲨鱼", 绑定角色, 绑定角色.角色归属);
                    绑定角色.生成攻击特效(Resources.Load<GameObject>("鲨鱼"), new Vector2(绑定角色.底座位置.position.x - 1.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y - 2.5f), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "鲨鱼", 绑定角色, 绑定角色.角色归属);
                }
            }
            else
            {
                StartCoroutine(通灵加攻击携程(0.15f, 10.0f, 绑定角色));
            }
        }

        if (通灵名称 == "西瓜")
        {
            绑定角色.技能冷却("通灵", 30.0f);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("西瓜"), new Vector2(绑定角色.底座位置.position.x + 3.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "西瓜", 绑定角色, 绑定角色.角色归属);
            播放音效(Resources.Load<AudioClip>("秘卷通用"), 1.0f);
        }

        if (通灵名称 == "蛞蝓")
        {
            绑定角色.技能冷却("通灵", 35.0f);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("蛞蝓"), new Vector2(绑定角色.底座位置.position.x + 5.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "蛞蝓", 绑定角色, 绑定角色.角色归属);
        }

        if (通灵名称 == "蛤蟆仙人")
        {
            绑定角色.技能冷却("通灵", 35.0f);
            // For the two listed parents the extra argument 自来也 is passed to the spawn; position
            // and cooldown are the same either way.
            if (绑定角色.transform.parent.name == "仙自(Clone)" || 绑定角色.transform.parent.name == "自来也(Clone)")
            {
                绑定角色.生成攻击特效(Resources.Load<GameObject>("蛤蟆仙人"), new Vector2(绑定角色.底座位置.position.x + 1.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "蛤蟆仙人", 绑定角色, 绑定角色.角色归属, "自来也");
            }
            else
            {
                绑定角色.生成攻击特效(Resources.Load<GameObject>("蛤蟆仙人"), new Vector2(绑定角色.底座位置.position.x + 1.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "蛤蟆仙人", 绑定角色, 绑定角色.角色归属);
            }
        }

        if (通灵名称 == "忍犬")
        {
            绑定角色.技能冷却("通灵", 30.0f);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("忍犬"), new Vector2(绑定角色.底座位置.position.x + 2.5f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "忍犬", 绑定角色, 绑定角色.角色归属);
            播放音效(Resources.Load<AudioClip>("秘卷通用"), 1.0f);
        }

        if (通灵名称 == "大象")
        {
            绑定角色.技能冷却("通灵", 35.0f);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("大象"), new Vector2(绑定角色.底座位置.position.x - 4.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "大象", 绑定角色, 绑定角色.角色归属);
            播放音效(Resources.Load<AudioClip>("秘卷通用"), 1.0f);
            绑定角色.移速增加(0.2f, 6.0f);
        }

        if (通灵名称 == "奶龙")
        {
            绑定角色.技能冷却("通灵", 28.0f);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("奶龙"), new Vector2(绑定角色.底座位置.position.x + 4.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "奶龙砸地", 绑定角色, 绑定角色.角色归属);
            播放音效(Resources.Load<AudioClip>("秘卷通用"), 1.0f);
        }

        if (通灵名称 == "贝壳")
        {
            绑定角色.技能冷却("通灵", 35.0f);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("贝壳"), new Vector2(绑定角色.底座位置.position.x + 8.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "贝壳", 绑定角色, 绑定角色.角色归属);
            绑定角色.移速增加(0.3f, 4.0f);
        }

        if (通灵名称 == "贝利亚")
        {
            绑定角色.技能冷却("通灵", 40.0f);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("贝利亚"), new Vector2(绑定角色.底座位置.position.x + 4.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "贝利亚吸", 绑定角色, 绑定角色.角色归属);
            播放音效(Resources.Load<AudioClip>("秘卷通用"), 1.0f);
        }

        if (通灵名称 == "谱尼")
        {
            绑定角色.技能冷却("通灵", 35.0f);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("谱尼"), new Vector2(绑定角色.底座位置.position.x - 2.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "谱尼", 绑定角色, 绑定角色.角色归属);
            播放音效(Resources.Load<AudioClip>("秘卷通用"), 1.0f);
        }

        if (通灵名称 == "索伦森")
        {
            绑定角色.技能冷却("通灵", 35.0f);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("谱尼"), new Vector2(绑定角色.底座位置.position.x - 2.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "索伦森", 绑定角色, 绑定角色.角色归属);
            播放音效(Resources.Load<AudioClip>("秘卷通用"), 1.0f);
        }

        if (通灵名称 == "花火")
        {
            绑定角色.技能冷却("通灵", 38.0f);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("花火"), new Vector2(绑定角色.底座位置.position.x - 3.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "花火", 绑定角色, 绑定角色.角色归属);
        }

        if (通灵名称 == "通哥")
        {
            绑定角色.技能冷却("通灵", 35.0f);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("通哥"), new Vector2(绑定角色.底座位置.position.x + 2.5f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "通哥", 绑定角色, 绑定角色.角色归属);
            播放音效(Resources.Load<AudioClip>("秘卷通用"), 1.0f);
        }

        if (通灵名称 == "犀牛")
        {
            绑定角色.技能冷却("通灵", 40.0f);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("犀牛"), new Vector2(绑定角色.底座位置.position.x - 2.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "犀牛", 绑定角色, 绑定角色.角色归属);
            播放音效(Resources.Load<AudioClip>("秘卷通用"), 1.0f);
        }

        if (通灵名称 == "黑绝")
        {
            绑定角色.技能冷却("通灵", 60.0f);
            // Uses 角色位置 for y while every other summon uses 底座位置, so the spawn height follows the
            // character transform rather than its base.
            绑定角色.生成攻击特效(Resources.Load<GameObject>("黑绝"), new Vector2(绑定角色.底座位置.position.x, 绑定角色.角色位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "黑绝", 绑定角色, 绑定角色.角色归属);
        }

        if (通灵名称 == "金木")
        {
            绑定角色.技能冷却("通灵", 35.0f);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("金木"), new Vector2(绑定角色.底座位置.position.x - 3.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "金木", 绑定角色, 绑定角色.角色归属);
        }

        if (通灵名称 == "队长")
        {
            绑定角色.技能冷却("通灵", 35.0f);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("队长"), new Vector2(绑定角色.底座位置.position.x + 2.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "队长", 绑定角色, 绑定角色.角色归属);
        }

        if (通灵名称 == "怒鬼")
        {
            绑定角色.技能冷却("通灵", 35.0f);
            播放音效(Resources.Load<AudioClip>("秘卷通用"), 1.0f);
            // Three ghosts at +4, 0 and −4 along the facing, each x clamped 0.2 inside the map
            // edges from 地图x轴边缘. With edges −20 and 20, base x 18 facing right, +4 gives 22 and is
            // clamped to 19.8. Index 0 is treated as the lower edge and index 1 as the upper.
            绑定角色.生成攻击特效(Resources.Load<GameObject>("怒鬼"), new Vector2(Mathf.Clamp(绑定角色.底座位置.position.x + 4.0f * 绑定角色.攻击方向.x, 战斗通用事件.Instance.地图x轴边缘[0]+0.2f, 战斗通用事件.Instance.地图x轴边缘[1] - 0.2f), 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "怒鬼1", 绑定角色, 绑定角色.角色归属);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("怒鬼"), new Vector2(Mathf.Clamp(绑定角色.底座位置.position.x + 0.0f * 绑定角色.攻击方向.x, 战斗通用事件.Instance.地图x轴边缘[0] + 0.2f, 战斗通用事件.Instance.地图x轴边缘[1] - 0.2f), 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "怒鬼2", 绑定角色, 绑定角色.角色归属);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("怒鬼"), new Vector2(Mathf.Clamp(绑定角色.底座位置.position.x - 4.0f * 绑定角色.攻击方向.x, 战斗通用事件.Instance.地图x轴边缘[0] + 0.2f, 战斗通用事件.Instance.地图x轴边缘[1] - 0.2f), 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "怒鬼3", 绑定角色, 绑定角色.角色归属);
        }

        if (通灵名称 == "赛迦")
        {
            绑定角色.技能冷却("通灵", 40.0f);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("赛迦"), new Vector2(绑定角色.底座位置.position.x + 3.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "赛迦", 绑定角色, 绑定角色.角色归属);
        }

        if (通灵名称 == "黑山羊")
        {
            绑定角色.技能冷却("通灵", 40.0f);
            // The 骨王(Clone) parent gets the 黑山羊强化 label; position and cooldown are the same for
            // both labels.
            if (绑定角色.transform.parent.name == "骨王(Clone)")
            {
                绑定角色.生成攻击特效(Resources.Load<GameObject>("黑山羊"), new Vector2(绑定角色.底座位置.position.x + 2.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "黑山羊强化", 绑定角色, 绑定角色.角色归属);
            }
            else
            {
                绑定角色.生成攻击特效(Resources.Load<GameObject>("黑山羊"), new Vector2(绑定角色.底座位置.position.x + 2.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "黑山羊", 绑定角色, 绑定角色.角色归属);
            }
        }

        if (通灵名称 == "螃蟹")
        {
            绑定角色.技能冷却("通灵", 35.0f);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("螃蟹"), new Vector2(绑定角色.底座位置.position.x + 0.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "螃蟹", 绑定角色, 绑定角色.角色归属);
        }

        if (通灵名称 == "艾斯利尔")
        {
            绑定角色.技能冷却("通灵", 42.0f);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("艾斯利尔"), new Vector2(绑定角色.底座位置.position.x - 4.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "艾斯利尔", 绑定角色, 绑定角色.角色归属);
        }

        if (通灵名称 == "波奇酱")
        {
            绑定角色.技能冷却("通灵", 35.0f);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("波奇酱"), new Vector2(绑定角色.底座位置.position.x + 1.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "波奇酱", 绑定角色, 绑定角色.角色归属);
        }

        if (通灵名称 == "鹰")
        {
            绑定角色.技能冷却("通灵", 35.0f);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("鹰"), new Vector2(绑定角色.底座位置.position.x + 2.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "鹰", 绑定角色, 绑定角色.角色归属);
            // For the four listed parents the summon also adds 10 % damage for 8 seconds, using
            // the public wrapper instead of StartCoroutine.
            if (绑定角色.transform.parent.name == "疾风佐助(Clone)" || 绑定角色.transform.parent.name == "骨架佐(Clone)" || 绑定角色.transform.parent.name == "鹰佐(Clone)" || 绑定角色.transform.parent.name == "紫狗(Clone)")
            {
                秘卷通灵加攻击(0.1f, 8.0f, 绑定角色);
            }
        }

        if (通灵名称 == "骷髅骑士")
        {
            绑定角色.技能冷却("通灵", 40.0f);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("骷髅骑士"), new Vector2(绑定角色.底座位置.position.x + 10.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "骷髅骑士", 绑定角色, 绑定角色.角色归属);
        }

        if (通灵名称 == "亚古兽")
        {
            绑定角色.技能冷却("通灵", 35.0f);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("亚古兽"), new Vector2(绑定角色.底座位置.position.x + 2.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "亚古兽", 绑定角色, 绑定角色.角色归属);
        }

        if (通灵名称 == "新春木龙")
        {
            // The four listed parents get a 25-second cooldown instead of 30; the spawn that
            // follows is identical.
            if (绑定角色.transform.parent.name == "创立柱间(Clone)" || 绑定角色.transform.parent.name == "千手柱间(Clone)" || 绑定角色.transform.parent.name == "秽土柱间(Clone)" || 绑定角色.transform.parent.name == "解斑(Clone)")
            {
                绑定角色.技能冷却("通灵", 25.0f);
            }
            else
            {
                绑定角色.技能冷却("通灵", 30.0f);
            }
            绑定角色.生成攻击特效(Resources.Load<GameObject>("新春木龙"), new Vector2(绑定角色.底座位置.position.x + 10.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "新春木龙", 绑定角色, 绑定角色.角色归属);
        }

        if (通灵名称 == "皮卡丘")
        {
            // The first cast adds the 皮卡丘 entry to 特殊标志位表, spawns the summon and initializes its
            // child script. Later casts command every existing 皮卡丘脚本 bound to this character to
            // attack. Nothing in this class removes the entry, so after the first cast every cast
            // takes the command path.
            if (!绑定角色.特殊标志位表.Contains("皮卡丘"))
            {
                绑定角色.特殊标志位表.Add("皮卡丘");
                绑定角色.技能冷却("通灵", 35.0f);
                GameObject 召唤1 = 绑定角色.生成攻击特效(Resources.Load<GameObject>("皮卡丘"), new Vector2(绑定角色.底座位置.position.x + 2.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "待机", 绑定角色, 绑定角色.角色归属);
                召唤1.GetComponentInChildren<皮卡丘脚本>().皮卡丘初始化();
            }
            else
            {
                // Searches the whole scene and matches on 绑定角色, so summons owned by other
                // characters are left alone.
                皮卡丘脚本[] 皮卡丘s = FindObjectsOfType<皮卡丘脚本>();
                if (皮卡丘s != null)
                {
                    for (int i = 0; i < 皮卡丘s.Count(); i++)
                    {
                        if (皮卡丘s[i].绑定角色 == 绑定角色)
                        {
                            // The cooldown is set only when a matching summon is found; with the
                            // entry present but no matching summon in the scene, the cast does
                            // nothing and costs no cooldown.
                            绑定角色.技能冷却("通灵", 35.0f);
                            皮卡丘s[i].GetComponentInChildren<皮卡丘脚本>().皮卡丘命令攻击();
                        }
                    }
                }
            }
        }

        if (通灵名称 == "蛤蟆岩宿")
        {
            if (绑定角色.transform.parent.name == "仙自(Clone)" || 绑定角色.transform.parent.name == "自来也(Clone)")
            {
                绑定角色.技能冷却("通灵", 30.0f);
            }
            else
            {
                绑定角色.技能冷却("通灵", 35.0f);
            }
            绑定角色.生成攻击特效(Resources.Load<GameObject>("蛤蟆岩宿"), new Vector2(绑定角色.底座位置.position.x + 2.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "蛤蟆岩宿攻击", 绑定角色, 绑定角色.角色归属);
            // The second spawn uses a fixed world position (0, −2), not one relative to the
            // character.
            绑定角色.生成攻击特效(Resources.Load<GameObject>("蛤蟆岩宿"), new Vector2(0.0f, -2.0f), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "蛤蟆岩宿", 绑定角色, 绑定角色.角色归属);
        }

        if (通灵名称 == "星空饿狼")
        {
            绑定角色.技能冷却("通灵", 35.0f);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("星空饿狼"), new Vector2(绑定角色.底座位置.position.x - 3.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "星空饿狼", 绑定角色, 绑定角色.角色归属);
        }

        if (通灵名称 == "外道魔像")
        {
            绑定角色.技能冷却("通灵", 40.0f);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("外道魔像"), new Vector2(绑定角色.底座位置.position.x + 0.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "外道魔像", 绑定角色, 绑定角色.角色归属);
        }

        if (通灵名称 == "玛修")
        {
            绑定角色.技能冷却("通灵", 35.0f);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("玛修"), new Vector2(绑定角色.底座位置.position.x + 3.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "玛修", 绑定角色, 绑定角色.角色归属);
        }

        if (通灵名称 == "卡提")
        {
            绑定角色.技能冷却("通灵", 35.0f);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("卡提"), new Vector2(绑定角色.底座位置.position.x - 2.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "卡提", 绑定角色, 绑定角色.角色归属);
        }
    }
    /// <summary>
    /// Hit-triggered summon path. 皮卡丘 commands this character's existing summons to counterattack,
    /// but only after a first cast has set its entry. 玛修 repeats its cast spawn. Both use a
    /// 45-second cooldown, and any other name does nothing.
    /// </summary>
    public void 受击通灵(string 通灵名称, Character 绑定角色, string 角色名称)
    {
        if (通灵名称 == "皮卡丘")
        {
            if (绑定角色.特殊标志位表.Contains("皮卡丘"))
            {
                皮卡丘脚本[] 皮卡丘s = FindObjectsOfType<皮卡丘脚本>();
                if (皮卡丘s != null)
                {
                    for (int i = 0; i < 皮卡丘s.Count(); i++)
                    {
                        if (皮卡丘s[i].绑定角色 == 绑定角色)
                        {
                            绑定角色.技能冷却("通灵", 45.0f);
                            皮卡丘s[i].GetComponentInChildren<皮卡丘脚本>().皮卡丘受击攻击();
                        }
                    }
                }
            }
        }
        else if (通灵名称 == "玛修")
        {
            绑定角色.技能冷却("通灵", 45.0f);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("玛修"), new Vector2(绑定角色.底座位置.position.x + 3.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "玛修", 绑定角色, 绑定角色.角色归属);
        }
    }

    
    /// <summary>
    /// Swaps the active squad member with the one in order slot 1. It runs only when 绑定角色 has no
    /// hit state, its 秘卷 timer is at or below 0, and 是否时停 is not true. Only the gate and the seal
    /// effect use 绑定角色; the outgoing character is read back from the order array.
    /// </summary>
    public void 小队秘卷切人(Character 绑定角色)
    {
        if (绑定角色.受击状态 == "无" && 绑定角色.秘卷冷却计时 <= 0 && 绑定角色.是否时停 != true)
        {
            绑定角色.生成纯特效(Resources.Load<GameObject>("通灵印"), new Vector2(绑定角色.底座位置.position.x + 2.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "通灵印", "不跟随", 绑定角色);

            // Slot 0 of 无尽小队登场顺序 holds the active member. Swapping slots 0 and 1 turns order [A,
            // B, C] into [B, A, C], so slot 1 now names the outgoing member and slot 0 the
            // incoming one.
            int 角色位置临时 = 战斗通用事件.Instance.无尽小队登场顺序[1];
            战斗通用事件.Instance.无尽小队登场顺序[1] = 战斗通用事件.Instance.无尽小队登场顺序[0];
            战斗通用事件.Instance.无尽小队登场顺序[0] = 角色位置临时;

            // These lookups must come after the swap, since they depend on the new slot contents.
            Character 切人角色 = 战斗通用事件.Instance.无尽小队角色[战斗通用事件.Instance.无尽小队登场顺序[1]].GetComponentInChildren<Character>();
            切人角色.是否主控 = false;
            切人角色.是否脱战 = true;
            播放音效(Resources.Load<AudioClip>("切人音效"), 1.0f);
            Character 出场角色 = 战斗通用事件.Instance.无尽小队角色[战斗通用事件.Instance.无尽小队登场顺序[0]].GetComponentInChildren<Character>();

            // The incoming member is placed 5 units in front of the outgoing one at the same base
            // height, with z forced to 0.
            出场角色.底座位置.position = new Vector3(切人角色.底座位置.position.x + 5.0f * 切人角色.攻击方向.x, 切人角色.底座位置.position.y, 0.0f);
            出场角色.是否脱战 = false;
            // Only an x of exactly 1 counts as facing right; any other value, including 0, makes
            // the incoming member face left.
            if (切人角色.攻击方向.x == 1.0f)
            {
                出场角色.攻击方向 = new Vector2(1.0f, 0.0f);
                出场角色.角色位置.rotation = Quaternion.identity;
            }
            else
            {
                出场角色.攻击方向 = new Vector2(-1.0f, 0.0f);
                出场角色.角色位置.rotation = new Quaternion(0.0f, 180.0f, 0.0f, 0.0f);
            }
            // Camera, the global own-character reference and UI are all rebound to the incoming
            // member before its stats are copied.
            Camera.main.GetComponent<镜头跟随脚本>().镜头绑定(出场角色.底座位置.gameObject);
            全局管理脚本.Instance.己方角色实例 = 出场角色;
            显示UI脚本.Instance.UI绑定(出场角色, "");
            显示UI脚本.Instance.子技能关闭(出场角色, "", 3);
            // The 通灵 timer carries over, so the swap does not refresh it. The 秘卷 side gets the
            // 30-second 切人1 cooldown instead.
            出场角色.通灵冷却计时 = 切人角色.通灵冷却计时;
            出场角色.技能冷却("切人1", 30.0f);
            // Health and 奥义 points are shared by copying them from the outgoing member, so the
            // squad acts as one pool across swaps.
            出场角色.当前血量 = 切人角色.当前血量;
            出场角色.当前奥义点数 = 切人角色.当前奥义点数;
            // 霸体等级 3 is set together with the entry attack stage 出场 before 切换上场 runs, and control
            // is handed over last.
            出场角色.霸体等级 = 3;
            出场角色.攻击转阶段("出场", "秘卷通灵");
            出场角色.切换上场();
            出场角色.是否主控 = true;
            显示UI脚本.Instance.无尽小队秘卷通灵更新();
        }
    }

    /// <summary>
    /// Mirror of 小队秘卷切人 gated on the 通灵 timer. It swaps order slots 0 and 2, so [A, B, C] becomes
    /// [C, B, A], and the incoming member comes from slot 0 and the outgoing from slot 2.
    /// </summary>
    public void 小队通灵切人(Character 绑定角色)
    {
        if (绑定角色.受击状态 == "无" && 绑定角色.通灵冷却计时 <= 0 && 绑定角色.是否时停 != true)
        {
            绑定角色.生成纯特效(Resources.Load<GameObject>("通灵印"), new Vector2(绑定角色.底座位置.position.x + 2.0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "通灵印", "不跟随", 绑定角色);

            int 角色位置临时 = 战斗通用事件.Instance.无尽小队登场顺序[2];
            战斗通用事件.Instance.无尽小队登场顺序[2] = 战斗通用事件.Instance.无尽小队登场顺序[0];
            战斗通用事件.Instance.无尽小队登场顺序[0] = 角色位置临时;

            Character 切人角色 = 战斗通用事件.Instance.无尽小队角色[战斗通用事件.Instance.无尽小队登场顺序[2]].GetComponentInChildren<Character>();
            切人角色.是否主控 = false;
            切人角色.是否脱战 = true;
            播放音效(Resources.Load<AudioClip>("切人音效"), 1.0f);
            Character 出场角色 = 战斗通用事件.Instance.无尽小队角色[战斗通用事件.Instance.无尽小队登场顺序[0]].GetComponentInChildren<Character>();

            出场角色.底座位置.position = new Vector3(切人角色.底座位置.position.x + 5.0f * 切人角色.攻击方向.x, 切人角色.底座位置.position.y, 0.0f);
            出场角色.是否脱战 = false;
            if (切人角色.攻击方向.x == 1.0f)
            {
                出场角色.攻击方向 = new Vector2(1.0f, 0.0f);
                出场角色.角色位置.rotation = Quaternion.identity;
            }
            else
            {
                出场角色.攻击方向 = new Vector2(-1.0f, 0.0f);
                出场角色.角色位置.rotation = new Quaternion(0.0f, 180.0f, 0.0f, 0.0f);
            }
            Camera.main.GetComponent<镜头跟随脚本>().镜头绑定(出场角色.底座位置.gameObject);
            全局管理脚本.Instance.己方角色实例 = 出场角色;
            显示UI脚本.Instance.UI绑定(出场角色, "");
            显示UI脚本.Instance.子技能关闭(出场角色, "", 3);
            // Here the 秘卷 timer is carried over and the 切人2 cooldown is applied, the reverse of
            // the 秘卷 swap.
            出场角色.秘卷冷却计时 = 切人角色.秘卷冷却计时;
            出场角色.技能冷却("切人2", 30.0f);
            出场角色.当前血量 = 切人角色.当前血量;
            出场角色.当前奥义点数 = 切人角色.当前奥义点数;
            出场角色.霸体等级 = 3;
            出场角色.攻击转阶段("出场", "秘卷通灵");
            出场角色.切换上场();
            出场角色.是否主控 = true;
            显示UI脚本.Instance.无尽小队秘卷通灵更新();
        }
    }

    
    /// <summary>
    /// Public wrappers that start the matching buff coroutine on this singleton, so callers need
    /// not be MonoBehaviours themselves.
    /// </summary>
    public void 秘卷通灵加攻击(float 比例,float time,Character 绑定角色)
    {
        StartCoroutine(通灵加攻击携程(比例,time,绑定角色));
    }
    public void 秘卷通灵减攻击(float 比例, float time, Character 命中目标)
    {
        StartCoroutine(秘卷通灵减攻击携程(比例, time, 命中目标));
    }
    public void 通灵加暴击(float 百分比, float time, Character 绑定角色)
    {
        StartCoroutine(秘卷通灵加暴击携程(百分比, time, 绑定角色));
    }

    public void 通灵加暴伤(float 比例, float time, Character 绑定角色)
    {
        StartCoroutine(秘卷通灵加暴伤携程(比例, time, 绑定角色));
    }

    public void 秘卷通灵加减防御(float 比例, float time, Character 绑定角色)
    {
        StartCoroutine(秘卷通灵加减防御携程(比例, time, 绑定角色));
    }

    /// <summary>
    /// Adds 比例 to 伤害加成, shows the buff visual and a 2-second caption, waits time seconds, then
    /// subtracts the same 比例. Overlapping calls stack and each undoes only its own part: 0.25 then
    /// 0.15 gives 0.4, and it returns to the start once both finish.
    /// </summary>
    protected IEnumerator 通灵加攻击携程(float 比例, float time, Character 绑定角色)
    {
        绑定角色.生成纯特效(Resources.Load<GameObject>("buff特效"), new Vector2(绑定角色.角色位置.position.x, 绑定角色.角色位置.position.y), new Vector2(1.0f, 1.0f), (int)绑定角色.攻击方向.x, "攻击增加", "跟随角色", 绑定角色, time);
        显示UI脚本.Instance.字幕显示("攻击增加" + (比例 * 100.0f).ToString() + "%", 2.0f);
        绑定角色.伤害加成 = 绑定角色.伤害加成 + 比例;
        // The subtraction after the wait runs only if this component's coroutine is still running
        // after time seconds.
        yield return new WaitForSeconds(time);
        绑定角色.伤害加成 = 绑定角色.伤害加成 - 比例;
    }
    /// <summary>
    /// Opposite of the attack buff on 命中目标: subtracts 比例 now and adds it back after time seconds.
    /// The caption shows 比例 × 100, so 0.2 reads 攻击削弱20%.
    /// </summary>
    protected IEnumerator 秘卷通灵减攻击携程(float 比例, float time, Character 命中目标)
    {
        命中目标.生成纯特效(Resources.Load<GameObject>("buff特效"), new Vector2(命中目标.底座位置.position.x, 命中目标.角色位置.position.y), new Vector2(1.0f, 1.0f), (int)命中目标.攻击方向.x, "攻击减少", "跟随角色", 命中目标, time);
        显示UI脚本.Instance.字幕显示("攻击削弱" + (比例 * 100.0f).ToString() + "%", 2.0f);
        命中目标.伤害加成 = 命中目标.伤害加成 - 比例;
        yield return new WaitForSeconds(time);
        命中目标.伤害加成 = 命中目标.伤害加成 + 比例;
    }
    /// <summary>
    /// The sign of 比例 chooses caption and visual: positive shows 防御增加 with the effect 3 units up,
    /// zero or negative shows 防御减少 with the attack-decrease visual. Either way 比例 is added to 叠加防御力
    /// and later subtracted.
    /// </summary>
    protected IEnumerator 秘卷通灵加减防御携程(float 比例, float time, Character 命中目标)
    {
        if (比例 > 0)
        {
            显示UI脚本.Instance.字幕显示("防御增加" + (比例 * 100.0f).ToString() + "%", 2.0f);
            命中目标.生成纯特效(Resources.Load<GameObject>("buff特效"), new Vector2(命中目标.底座位置.position.x, 命中目标.角色位置.position.y+3.0f), new Vector2(1.0f, 1.0f), (int)命中目标.攻击方向.x, "防御增加", "跟随角色", 命中目标, time);
        }
        else
        {
            // For a negative 比例 the caption shows the negative number, so −0.1 reads 防御减少-10%.
            显示UI脚本.Instance.字幕显示("防御减少" + (比例 * 100.0f).ToString() + "%", 2.0f);
            命中目标.生成纯特效(Resources.Load<GameObject>("buff特效"), new Vector2(命中目标.底座位置.position.x, 命中目标.角色位置.position.y), new Vector2(1.0f, 1.0f), (int)命中目标.攻击方向.x, "攻击减少", "跟随角色", 命中目标, time);
        }
        命中目标.叠加防御力 = 命中目标.叠加防御力 + 比例;
        yield return new WaitForSeconds(time);
        命中目标.叠加防御力 = 命中目标.叠加防御力 - 比例;
    }
    protected IEnumerator 秘卷通灵加暴击携程(float 百分比, float time, Character 绑定角色)
    {
        // Unlike the other buffs, 百分比 is added to 暴击率 and shown without multiplying by 100, so 10
        // reads 暴击率加10% and raises 暴击率 by 10.
        显示UI脚本.Instance.字幕显示("暴击率加" + 百分比.ToString() + "%", 2.0f);
        绑定角色.暴击率 = 绑定角色.暴击率 + 百分比;
        yield return new WaitForSeconds(time);
        绑定角色.暴击率 = 绑定角色.暴击率 - 百分比;
    }
    /// <summary>
    /// Adds 比例 to 暴击倍率 for time seconds; the caption scales by 100, so 0.5 reads 暴击伤害加50%.
    /// </summary>
    protected IEnumerator 秘卷通灵加暴伤携程(float 比例, float time, Character 绑定角色)
    {
        显示UI脚本.Instance.字幕显示("暴击伤害加" + (比例 * 100.0f).ToString() + "%", 2.0f);
        绑定角色.暴击倍率 = 绑定角色.暴击倍率 + 比例;
        yield return new WaitForSeconds(time);
        绑定角色.暴击倍率 = 绑定角色.暴击倍率 - 比例;
    }
    /// <summary>
    /// Resources.Load returns null for a missing clip; the check skips playback then, so a missing
    /// sound asset never stops a skill from running.
    /// </summary>
    public void 播放音效(AudioClip 音频, float 音量 = 1.0f)
    {
        if (音频)
        {
            音频管理脚本.Instance.播放音频(音频, 音量);
        }
    }

}
