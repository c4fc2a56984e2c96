/*
 * When the bound character's 特殊形态 is 木人, 等待销毁 moves the effect to stage 70.
 */
using UnityEngine;

public class 创立柱间纯特效脚本 : 纯特效脚本
{
    public void 等待销毁()
    {
    	if(绑定角色.特殊形态 == "木人")
    		特效转阶段("",70);
    }
}
