/*
 * Applies a possession effect to 绑定角色. 黑绝初始化 grants stat bonuses and a block through 黑绝格挡, and
 * Update counts each time 是否格挡 drops. After each drop, the block is reapplied once 2.5 seconds
 * have passed while 受击状态 is 无. The fifth drop reverts the crit, cooldown and 替身冷却 changes and
 * stops the effect.
 */
using UnityEngine;

public class 黑绝脚本 : 攻击特效脚本
{

    private int 当前受击次数;
    private float 格挡重置冷却计时;

    private bool 是否开始附身;

    private bool 是否格挡生效;

    public void 黑绝初始化()
    {  是否开始附身 = true;
        绑定角色.移速增加(0.2f,10);       
        绑定角色.暴击率+=10;
        绑定角色.一技能冷却缩减比例+=0.1f;
        绑定角色.二技能冷却缩减比例+=0.1f;
        绑定角色.替身冷却-=2;
        绑定角色.黑绝格挡(99,1,2);
        是否格挡生效 = true;
        显示UI脚本.Instance.字幕显示("黑绝附身！",2);
    }

    public void 黑绝绑定(){
        gameObject.transform.SetParent(绑定角色.transform);
        播放音效(0);
        // Sound 1 plays when 生成随机数(0,1) returns 0, and sound 2 otherwise.
        if(MyTools.生成随机数(0,1)==0){
            播放音效(1);
        }else{
            播放音效(2);
        }

    }

    protected override void Update()
    {
            if (是否开始附身)
            {
                if(是否格挡生效){
                // Clearing 是否格挡生效 right away makes each drop count once instead of every frame.
                if(绑定角色.是否格挡==false){
                    当前受击次数++;
                    是否格挡生效 = false;
                    if(MyTools.生成随机数(0,1)==0){                        
                        播放音效(3);
                    }else{
                        播放音效(4);
                    }
                     特效转阶段("", 0);
                        // On the fifth drop, the counter and timer are reset and 是否开始附身 turns off,
                        // so Update does nothing further.
                        if(当前受击次数>=5){
                            if(MyTools.生成随机数(0,1)==0){                        
                                播放音效(5);
                            }else{
                                播放音效(6);
                            }
                            绑定角色.暴击率-=10;
                            绑定角色.一技能冷却缩减比例-=0.1f;
                            绑定角色.二技能冷却缩减比例-=0.1f;
                            绑定角色.替身冷却+=2f;
                            当前受击次数 = 0;
                            格挡重置冷却计时 = 0;
                            是否开始附身 = false;
                            特效转阶段("", 0);}
                            
                      
                }
            }else{
                // The timer runs only while the block is down; if 受击状态 isn't 无 at 2.5 seconds, the
                // reapply waits and the timer keeps growing.
                格挡重置冷却计时+=Time.deltaTime;

                if(格挡重置冷却计时>=2.5f&&绑定角色.受击状态=="无"){
                    格挡重置冷却计时=0;
                                绑定角色.黑绝格挡(99,1,2);
                    是否格挡生效 = true;
                     特效转阶段("", 0);
                }
            }
            }
        }
    }
