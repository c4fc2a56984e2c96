/*
 * Overrides the base character's hit, grab, hurt, death, hard-AI and cooldown-reset hooks for a
 * character that switches between forms held in 所属六道. Hit callbacks are dispatched on a string
 * key. One family of keys advances a staged mark stored in the target's flag list. The other keys
 * update energy, tracking targets, follow-up windows and skill icons. Most branches also check
 * 是否六道集结. In that mode, death destroys the other five instances, the sub-skill UI and the manager.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class 佩恩六道 : Character
{
	public override void 命中回调(string 回调效果, Character 绑定角色, Character 命中目标)
	{
		// Each hit moves the mark forward one step (1→2→3→4), and only one step runs per hit. A
		// target with no mark 1–3 gets mark 1, so a target already at mark 4 also gets mark 1 and
		// the cycle starts again.
		if (回调效果 == "人间道技能命中1" || 回调效果 == "人间道技能命中2" || 回调效果 == "人间道技能命中3")
		{
			if (命中目标.特殊标志位表.Contains("人间道标记1"))
			{
				命中目标.特殊标志位表.Remove("人间道标记1");
				命中目标.特殊标志位表.Add("人间道标记2");
				命中目标.替身冷却计时 += 3f;
                Camera.main.GetComponent<RadialBlur>().黑白化(0.15f);
            }
			else
			{
				if (命中目标.特殊标志位表.Contains("人间道标记2"))
				{
					命中目标.特殊标志位表.Remove("人间道标记2");
					命中目标.特殊标志位表.Add("人间道标记3");
					命中目标.移速减少(0.3f, 6f);
                    Camera.main.GetComponent<RadialBlur>().黑白化(0.2f);
                }
				else
				{
					if (命中目标.特殊标志位表.Contains("人间道标记3"))
					{
						命中目标.特殊标志位表.Remove("人间道标记3");
						命中目标.特殊标志位表.Add("人间道标记4");
						// Deals 5% of the target's max health, truncated by the cast; for example,
						// 总血量 2000 gives 100.
						命中目标.伤害结算((int)((float)命中目标.总血量 * 0.05f), 暴击率, 暴击倍率, 1f, true);
						Camera.main.GetComponent<RadialBlur>().反色(0.3f);
						播放音效(22);
					}
					else
					{
						命中目标.特殊标志位表.Add("人间道标记1");
					}
				}
			}
			
			// After the mark step, the key's suffix picks the cooldown penalty. Suffix 1 adds 2
			// seconds to skill one, and this is skipped when gathered. Suffix 2 adds 2 seconds to
			// skill two. Suffix 3 adds 2 seconds to both.
			if (回调效果 == "人间道技能命中1")
			{
				if (是否六道集结 == false)
				{
					命中目标.一技能冷却计时 += 2f;
				}
			}
			else
			{
				if (回调效果 == "人间道技能命中2")
				{
					命中目标.二技能冷却计时 += 2f;
				}
				else
				{
					命中目标.一技能冷却计时 += 2f;
					命中目标.二技能冷却计时 += 2f;
				}
			}
		}
		else
		{
			if (回调效果 == "饿鬼道二技能命中")
			{
				// The net effect is +25 energy clamped to [0, 总能量]. Speed and damage bonus then
				// scale per 25 energy: at 75 energy, speed is the base +1.5 and the bonus is 0.15.
				// The heal is the target's 奥义 points × 50.
				当前能量 = Mathf.Clamp(当前能量 += 25f, 0f, 总能量);
				显示UI脚本.Instance.状态UI更新();
				移动速度 = 饿鬼道初始移速 + 0.5f * (当前能量 / 25f);
				伤害加成 = 0.05f * (当前能量 / 25f);
				血量回复(命中目标.当前奥义点数 * 50);
			}
			else
			{
				if (回调效果 == "奥义命中检测")
				{
					奥义抓取命中 = true;
					当前追踪目标 = 命中目标;
				}
				else
				{
					if (回调效果 == "修罗道一技能命中检测")
					{
						if (是否六道集结 == false)
						{
							// Opens a 2-second window for the second stage and records the target
							// that was hit.
							一技能2段可接计时 = 2f;
							当前追踪目标 = 命中目标;
							显示UI脚本.Instance.技能图标更新(this, 角色控制方, 技能图标[4], null, 技能图标[2]);
						}
					}
					else
					{
						if (回调效果 == "修罗道二技能命中检测")
						{
							二技能2段可接计时 = 2f;
							当前追踪目标 = 命中目标;
							显示UI脚本.Instance.技能图标更新(this, 角色控制方, null, 技能图标[4], 技能图标[2]);
						}
						else
						{
							if (回调效果 == "修罗道切换普攻命中")
							{
								// The guard keeps at most one of this mark per target.
								if (!命中目标.特殊标志位表.Contains("修罗道普攻标记"))
								{
									命中目标.特殊标志位表.Add("修罗道普攻标记");
								}
							}
							else
							{
								if (回调效果 == "修罗道地面检测")
								{
									// The mark is used up here, so the effect spawns at the
									// target's base position once per mark.
									if (命中目标.特殊标志位表.Contains("修罗道普攻标记"))
									{
										生成纯特效(绑定六道管理器.技能预制体[0], new Vector2(命中目标.底座位置.position.x, 命中目标.底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "切人砸地坑", "不跟随", this);
										命中目标.特殊标志位表.Remove("修罗道普攻标记");
									}
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Only sets flags; nothing in this method clears them.
	/// </summary>
	public override void 抓取回调(string 回调效果, Character 绑定角色, Character 命中目标)
	{
		if (回调效果 == "一技能抓取命中检测")
		{
			一技能抓取命中 = true;
		}
		else
		{
			if (回调效果 == "二技能抓取命中检测")
			{
				二技能抓取命中 = true;
			}
			else
			{
				if (回调效果 == "奥义抓取命中检测")
				{
					奥义抓取命中 = true;
				}
				else
				{
					if (回调效果 == "普攻抓取命中检测")
					{
						普攻抓取命中 = true;
					}
				}
			}
		}
	}

	public override void 受击事件()
	{
		if (所属六道 == E_所属六道.饿鬼道)
		{
			// Each blocked hit during skill one, stage one, takes 1 second off a positive
			// cooldown. Energy is granted only on the first block, because 一技能抓取命中 is set right
			// after.
			if (攻击状态 == "一技能1段" && 是否护盾 == true)
			{
				播放音效(0, 1);
				if (一技能冷却计时 > 0f)
				{
					一技能冷却计时 -= 1f;
				}
				if (一技能抓取命中 == false)
				{
					一技能抓取命中 = true;
					if (是否六道集结 == false)
					{
						当前能量 = Mathf.Clamp(当前能量 += 25f, 0f, 总能量);
						移动速度 = 饿鬼道初始移速 + 0.5f * (当前能量 / 25f);
						伤害加成 = 0.05f * (当前能量 / 25f);
					}
				}
			}
			else
			{
				if (攻击状态 == "子技能1段" && 是否护盾 == true)
				{
					播放音效(0, 1);
					if (一技能抓取命中 == false)
					{
						一技能抓取命中 = true;
						当前奥义点数 += 1;
						// When gathered with 当前副道序号 3, the main-form instance also gains one
						// point.
						if (是否六道集结 == true && 绑定六道管理器.当前副道序号 == 3)
						{
							绑定六道管理器.佩恩六道实例[绑定六道管理器.当前主道序号].GetComponentInChildren<Character>().奥义点变动(1);
						}
					}
				}
			}
		}
		else
		{
			if (所属六道 == E_所属六道.修罗道)
			{
				if (修罗道是否加盾 == true)
				{
					// Energy mirrors the block count: 3 blocks give 100. The shield flag is
					// cleared once the count reaches zero.
					当前能量 = 格挡次数 * 33 + 1;
				}
				if (格挡次数 <= 0)
				{
					修罗道是否加盾 = false;
				}
			}
		}
	}

	public override void 角色死亡()
	{
		if (!是否六道集结)
		{
			if (所属六道 == E_所属六道.地狱道)
			{
				// A revival uses one charge, shows the remaining charges × 50 as energy, gives 4
				// seconds of invulnerability and closes every action window.
				if (地狱道复活次数 >= 1)
				{
					if (!是否死亡)
					{
						当前血量 = 1;
						地狱道复活次数 -= 1;
						当前能量 = 地狱道复活次数 * 50;
						显示UI脚本.Instance.状态UI更新();
						print("复活");
						是否吸附 = false;
						是否冲刺 = false;
						是否击退 = false;
						无敌层数 = 1;
						是否无敌 = true;
						替身无敌计时 = 4f;
						攻击状态 = "复活";
						受击状态 = "复活";
						角色位置.position = 底座位置.position;
						角色动画.Play("复活");
						普攻可接 = false;
						移动可接 = false;
						一技能可接 = false;
						二技能可接 = false;
						奥义可接 = false;
						秘卷通灵可接 = false;
						角色贴图.color = new Color(角色贴图.color.r, 角色贴图.color.g, 角色贴图.color.b, 0.5f);
						受击状态 = "无";
					}
				}
				else
				{
					base.角色死亡();
				}
			}
			else
			{
				base.角色死亡();
			}
		}
		else
		{
			// The 是否死亡 guard makes this teardown run only once.
			if (!是否死亡)
			{
				base.gameObject.GetComponent<人机控制脚本>().是否启用人机 = false;
				角色碰撞.enabled = false;
				受击状态 = "死亡";
				是否死亡 = true;
				是否击退 = false;
				是否冲刺 = false;
				角色位置.position = 底座位置.position;
				角色动画.Play("死亡");
				角色贴图.color = new Color(角色贴图.color.r, 角色贴图.color.g, 角色贴图.color.b, 0.5f);
				角色死亡闪烁();
				战斗通用事件.Instance.角色死亡结算(this);
				// Destroys instances 0–5 except the current main one.
				for (int i = 0; i < 6; i++)
				{
					if (i != 绑定六道管理器.当前主道序号)
					{
						UnityEngine.Object.Destroy(绑定六道管理器.佩恩六道实例[i]);
					}
				}
				UnityEngine.Object.Destroy(绑定六道管理器.子技能UI);
				UnityEngine.Object.Destroy(绑定六道管理器);
			}
		}
	}

	public override void 困难人机自定义(人机控制脚本 人机)
	{
		// Only 天道 has custom hard-AI logic; every other form switches the AI to its generic
		// routine. The checks are separate ifs, so several can fire in one call.
		if (所属六道 == E_所属六道.天道)
		{
			if (人机.人机状态 == "攻击")
			{
				if (攻击状态 == "一技能1段" && 组合技可接 == true && 人机.水平距离判断() <= 12f && 人机.竖直距离判断() <= 1.5f && 人机.锁定目标.是否无敌 == false)
				{
					使用一技能();
				}
				if (攻击状态 == "一技能2段" && 一技能可接 == true && 人机.水平距离判断() <= 10f && 人机.竖直距离判断() <= 1.5f && 人机.锁定目标.是否无敌 == false)
				{
					使用一技能();
				}
				if (二技能冷却计时 <= 0f && 人机.水平距离判断() <= 3f && 人机.竖直距离判断() <= 1f)
				{
					使用二技能();
				}
				if (攻击状态 == "二技能1段" && 二技能可接 == true && 人机.水平距离判断() <= 5f && 人机.竖直距离判断() <= 1.5f && 人机.锁定目标.受击状态 == "抓取")
				{
					使用二技能();
				}
				if (攻击状态 == "二技能2段" && 二技能可接 == true && 人机.水平距离判断() <= 6f && 人机.竖直距离判断() <= 1.5f && 人机.锁定目标.受击状态 == "抓取")
				{
					使用二技能();
				}
			}
			else
			{
				if (人机.人机状态 == "追击")
				{
					if (一技能冷却计时 <= 0f && 人机.水平距离判断() <= 14f && 人机.竖直距离判断() <= 1.5f)
					{
						使用一技能();
					}
					if (攻击状态 == "一技能1段" && 组合技可接 == true && 人机.水平距离判断() <= 12f && 人机.竖直距离判断() <= 1.5f && 人机.锁定目标.是否无敌 == false)
					{
						使用一技能();
					}
					if (攻击状态 == "普攻3段" || 攻击状态 == "普攻4段")
					{
						if (人机.水平距离判断() <= 10f && 人机.竖直距离判断() <= 1.3f)
						{
							使用普攻();
						}
					}
					if (二技能冷却计时 <= 0f && 人机.水平距离判断() <= 3f && 人机.竖直距离判断() <= 1f)
					{
						使用二技能();
					}
					if (攻击状态 == "二技能1段" && 二技能可接 == true && 人机.水平距离判断() <= 5f && 人机.竖直距离判断() <= 1.5f)
					{
						使用二技能();
					}
					if (攻击状态 == "二技能2段" && 二技能可接 == true && 人机.水平距离判断() <= 6f && 人机.竖直距离判断() <= 1.5f)
					{
						使用二技能();
					}
				}
				else
				{
					if (人机.人机状态 == "走位")
					{
						if (二技能冷却计时 <= 0f && 人机.水平距离判断() <= 4f && 人机.竖直距离判断() <= 1.5f)
						{
							使用二技能();
						}
						if (攻击状态 == "二技能1段" && 二技能可接 == true && 人机.水平距离判断() <= 5f && 人机.竖直距离判断() <= 1.5f)
						{
							使用二技能();
						}
						if (攻击状态 == "二技能2段" && 二技能可接 == true && 人机.水平距离判断() <= 6f && 人机.竖直距离判断() <= 1.5f)
						{
							使用二技能();
						}
						if (攻击状态 == "普攻4段" && 人机.水平距离判断() <= 4f && 人机.竖直距离判断() <= 1.5f)
						{
							使用普攻();
						}
					}
				}
			}
		}
		else
		{
			if (!人机.困难人机是否通用)
			{
				人机.困难人机是否通用 = true;
			}
		}
	}

	public override void 冷却重置()
	{
		base.冷却重置();
		if (是否六道集结)
		{
			绑定六道管理器.子技能冷却重置();
		}
		else
		{
			if (所属六道 == E_所属六道.畜生道)
			{
				// Leaves 畜生道 energy 1 below the maximum.
				当前能量 = 总能量 - 1f;
			}
		}
	}

	/// <summary>
	/// Revival charges for 地狱道, used by 角色死亡 when not gathered.
	/// </summary>
	public int 地狱道复活次数 = 1;

}
