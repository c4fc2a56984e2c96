/*
 * 等待销毁 calls 特效转阶段("", 90) only when 绑定角色's 特殊形态 is "须佐".
 */
using UnityEngine;

public class 解斑纯特效脚本 : 纯特效脚本
{
    public void 等待销毁()
    {
        if (绑定角色.特殊形态 == "须佐"){
            特效转阶段("",90);
        }
    }
}
