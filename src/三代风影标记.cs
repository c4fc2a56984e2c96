/*
 * Declares a subclass of 纯特效脚本 that adds no members, so it behaves exactly as its base class.
 */
using UnityEngine;
using UnityEngine.UI;

public class 三代风影标记 : 纯特效脚本
{
}
