/*
 * Counters hostile attacks while 二技能虚化计时 is positive and 替身无敌计时 has run out. On trigger entry it
 * finds an Attack among the collider's children and skips attacks with the same 归属. It then picks
 * 飞行物, 忍术 or 体术 for 触发防反, depending on the attack's 绑定特效 and that effect's 是否飞行物.
 */
using UnityEngine;

public class 一式防反脚本 : MonoBehaviour
{
    public 一式 绑定一式;
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (绑定一式.二技能虚化计时 > 0 && 绑定一式.替身无敌计时<=0)
        {
            if (other.GetComponentInChildren<Attack>() != null)
            {
                if (绑定一式.角色归属 != other.GetComponentInChildren<Attack>().归属)
                {
                    if (other.GetComponentInChildren<Attack>().绑定特效 != null)
                    {
                        if (other.GetComponentInChildren<Attack>().绑定特效.是否飞行物)
                        {
                            攻击特效脚本 目标特效 = other.GetComponentInChildren<Attack>().绑定特效;
                            绑定一式.生成纯特效(绑定一式.技能预制体[2], new Vector2(目标特效.transform.position.x + Random.Range(-1, 1), 目标特效.transform.position.y + Random.Range(-1, 1)), new Vector2(1, 1), (int)绑定一式.攻击方向.x, "防反吸收", "不跟随", 绑定一式);
                            // Jumps the projectile's animator to 0.99 normalized time, passing the
                            // clip name as the state name, so the state must carry that name.
                            目标特效.GetComponentInChildren<Animator>().Play(目标特效.特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name, 0, 0.99f);
                            绑定一式.触发防反("飞行物");
                            
                        }
                        else
                        {
                            绑定一式.生成纯特效(绑定一式.技能预制体[2], new Vector2(绑定一式.角色位置.position.x + Random.Range(-2, 2), (绑定一式.角色位置.position.y + 1.5f) + Random.Range(-1.5f, 1.5f)), new Vector2(1, 1), (int)绑定一式.攻击方向.x, "防反吸收", "不跟随", 绑定一式);
                            绑定一式.触发防反("忍术");
                        }

                    }
                    else
                    {
                        // Attacks without a 绑定特效 are only countered when 霸体等级 is below 3 and 攻击状态
                        // is not "一技能强化". Otherwise nothing happens.
                        if (绑定一式.霸体等级 < 3 && 绑定一式.攻击状态 != "一技能强化")
                        {
                            绑定一式.触发防反("体术");
                        }
                    }
                }
            }
            
        }
    }
    
}
