/*
 * A pickup for its bound character. 红包初始化 rolls a large or small packet, and animation events open
 * pickup once the packet is clamped to the map. Touching it changes the summon cooldown and
 * applies an attack buff.
 */
using UnityEngine;
using System; 
using UnityEngine.UI;
using Object = UnityEngine.Object;
using TMPro;

public class 新春木龙红包脚本 : 攻击特效脚本
{
    private bool 是否大包;
    private bool 是否可以拾取;

    public void 红包初始化()
    {
        // Random.Range(0, 10) gives 0 to 9, so a large packet has a 1 in 10 chance.
        if(UnityEngine.Random.Range(0,10) == 0)
        {
            是否大包 = true;
            特效转阶段("", 0);
            播放音效(0);
        }
        else
        {
            是否大包 = false;
            特效转阶段("", 0);
            播放音效(0);
        }
    }

    protected override void B动画事件(int 触发帧)
    {
        // In clips 红包1 and 红包2, event frame 1 closes pickup, and any other frame clamps the base
        // to the map edges and opens it. In other clips, events do nothing.
        if(this.特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "红包2")
        {
            if (触发帧 == 1)
            {
                是否可以拾取 = false;
            }
            else
            {
                特效单次限位(0f); //掉落时钳制位置
                是否可以拾取 = true;
            }
        }
        else if(this.特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "红包1")
        {
            if (触发帧 == 1)
            {
                是否可以拾取 = false;
            }
            else
            {
                特效单次限位(0f); //掉落时钳制位置
                是否可以拾取 = true;
            }
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.GetComponentInChildren<Character>())
        {
            // Only 绑定角色 itself can collect the packet; other characters pass through.
            if(other.GetComponentInChildren<Character>() == 绑定角色)
            {
                if(是否可以拾取)
                {
                    是否可以拾取 = false;

                    if(是否大包)
                    {
                        特效转阶段("", 53);
                        是否可以拾取 = false;

                        // The large packet clears the summon cooldown outright; the small one
                        // below only takes 2 off it.
                        other.GetComponentInChildren<Character>().通灵冷却计时 = 0;

                        秘卷通灵功能.Instance.秘卷通灵加攻击(0.1f, 10, other.GetComponentInChildren<Character>());
                        显示UI脚本.Instance.字幕显示("新年快乐！", 3);

                        播放音效(1);
                    }
                    else
                    {
                        特效转阶段("", 53);
                        是否可以拾取 = false;

                        other.GetComponentInChildren<Character>().通灵冷却计时 -= 2f;

                        秘卷通灵功能.Instance.秘卷通灵加攻击(0.05f, 10, other.GetComponentInChildren<Character>());

                        播放音效(1);
                    }
                }
            }
        }
    }
}
