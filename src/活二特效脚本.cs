/*
 * Declares an attack effect type that adds nothing to 攻击特效脚本.
 */
using UnityEngine;

public class 活二特效脚本 : 攻击特效脚本
{
}
