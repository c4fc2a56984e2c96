/*
 * Grants one of several blessings to a friendly, controlled character that touches this pickup.
 * 祝福初始化 rolls a random stage and plays sound 0, and animation events then open and close the
 * pickup window through 是否可以拾取. On contact, the name of the clip currently playing decides the
 * blessing. The choices are a wind or fire field spawned at the character, an attack or defence
 * buff through 秘卷通灵功能, super armour, a heal, or a cooldown reset. Each is followed by a stage
 * change, and most also by a subtitle and sound 1.
 */
using UnityEngine;
using System; 
using UnityEngine.UI;
using Object = UnityEngine.Object;
using TMPro;


public class 忍界大战祝福脚本 : 攻击特效脚本
{
    /// <summary>
    /// True only between animation event frames 1 and 2; outside that window, contact does nothing.
    /// </summary>
    private bool 是否可以拾取;

    public void 祝福初始化()
    {
        // Integer Random.Range excludes its upper bound, so the roll is 0 to 6.
        switch(UnityEngine.Random.Range(0, 7))
        {
            case 0:
                特效转阶段("", 0);
                break;
            case 1:
                特效转阶段("", 0);
                break;
            case 2:
                特效转阶段("", 0);
                break;
            case 3:
                特效转阶段("", 0);
                break;
            case 4:
                特效转阶段("", 0);
                break;
            case 5:
                特效转阶段("", 0);
                break;
            case 6:
                特效转阶段("", 0);
                break;
            case 7:
                特效转阶段("", 0);
                break;
            case 8:
                特效转阶段("", 0);
                break;
            case 9:
                特效转阶段("", 0);
                break;
        }

        播放音效(0);
    }

    /// <summary>
    /// Called from animation events: frame 1 opens the pickup window and frame 2 closes it; any
    /// other frame value leaves it unchanged.
    /// </summary>
    protected override void B动画事件(int 触发帧)
    {
        if(触发帧 == 1)
        {
            是否可以拾取 = true;
        }
        else if(触发帧 == 2)
        {
            是否可以拾取 = false;
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.GetComponentInChildren<Character>())
        {
            if(other.GetComponentInChildren<Character>().角色归属 == 归属)
            {
                // Only characters whose 角色归属 equals this pickup's 归属, and that are 主控 or 副控, can
                // collect it.
                if(other.GetComponentInChildren<Character>().是否主控 || other.GetComponentInChildren<Character>().是否副控)
                {
                    if(是否可以拾取)
                    {
                        // Cleared before any effect is applied, so a second collider entering in
                        // the same frame finds the window closed and cannot collect twice.
                        是否可以拾取 = false;

                        // The blessing depends on the clip playing on layer 0. A clip matching
                        // none of these names still uses up the window, but gives no effect.
                        if(this.特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "忍界大战祝福风")
                        {
                            是否可以拾取 = false;
                            特效转阶段("", 0);

                            Character 说三无 = other.GetComponentInChildren<Character>();

                            // The field is spawned at the collector's base position, faces this
                            // pickup's 攻击方向 and carries the pickup's 归属 rather than the
                            // collector's.
                            说三无.生成攻击特效(Resources.Load<GameObject>("风杀阵"), new Vector2(说三无.底座位置.position.x, 说三无.底座位置.position.y), new Vector2(1, 1), this.攻击方向, "风杀阵（忍战）", 说三无, this.归属, "暂无", 0);

                            显示UI脚本.Instance.字幕显示("风之祝福！", 3);
                        }
                        else if(this.特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "忍界大战祝福攻")
                        {
                            是否可以拾取 = false;
                            特效转阶段("", 0);

                            秘卷通灵功能.Instance.秘卷通灵加攻击(0.3f, 15, other.GetComponentInChildren<Character>());

                            播放音效(1);
                        }
                        else if(this.特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "忍界大战祝福火")
                        {
                            是否可以拾取 = false;
                            特效转阶段("", 0);

                            Character 说三无 = other.GetComponentInChildren<Character>();

                            // Same spawn pattern as the wind field; only the prefab, its label and
                            // the subtitle differ, and this branch also plays sound 1.
                            说三无.生成攻击特效(Resources.Load<GameObject>("火炎阵"), new Vector2(说三无.底座位置.position.x, 说三无.底座位置.position.y), new Vector2(1, 1), this.攻击方向, "火炎阵（忍战）", 说三无, this.归属, "暂无", 0);

                            显示UI脚本.Instance.字幕显示("火之祝福！", 3);

                            播放音效(1);
                        }
                        else if(this.特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "忍界大战祝福韧")
                        {
                            是否可以拾取 = false;
                            特效转阶段("", 0);

                            other.GetComponentInChildren<Character>().霸体(15);
                            显示UI脚本.Instance.字幕显示("韧之祝福！", 3);
                            播放音效(1);
                        }
                        else if(this.特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "忍界大战祝福土")
                        {
                            是否可以拾取 = false;
                            特效转阶段("", 0);

                            // The defence change goes through the shared 秘卷通灵功能 instance with
                            // arguments 4 and 20, applied to the collector.
                            秘卷通灵功能.Instance.秘卷通灵加减防御(4, 20, other.GetComponentInChildren<Character>());

                            显示UI脚本.Instance.字幕显示("土之祝福！", 3);

                            播放音效(1);
                        }
                        else if(this.特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "忍界大战祝福命")
                        {
                            是否可以拾取 = false;
                            特效转阶段("", 0);

                            Character 說三無 = other.GetComponentInChildren<Character>();

                            // Heals 30% of 总血量, truncated to an int: with 总血量 1234 this restores
                            // 370.
                            說三無.血量回复((int)(說三無.总血量 * 0.3f));
                            显示UI脚本.Instance.字幕显示("命之祝福！", 3);

                            播放音效(1);
                        }
                        else if(this.特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "忍界大战祝福暴")
                        {
                            是否可以拾取 = false;
                            特效转阶段("", 0);

                            Character 角色 = other.GetComponentInChildren<Character>();

                            角色.冷却重置();
                                            
                            // The chakra visual appears 1.5 units above the base, facing the
                            // character's horizontal attack direction cast to int.
                            角色.生成纯特效(Resources.Load<GameObject>("查克拉"), new Vector2(角色.底座位置.position.x, 角色.底座位置.position.y + 1.5f), new Vector2(1f, 1f), (int)角色.攻击方向.x, "查克拉", "不跟随", 角色);
                            显示UI脚本.Instance.字幕显示("暴走祝福！", 3);

                            播放音效(1);
                        }
                    }
                }
            }
        }
        
    }
}
