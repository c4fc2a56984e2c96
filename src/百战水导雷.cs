/*
 * Handles 百战水's counters when its trigger touches an enemy Attack. An armed counter picks its
 * follow-up by whether the attack has an effect and whether that effect flies, and a repeatable
 * invincible counter spends 防反次数. A reflected projectile is kept in 防反特效, and 导雷2 then moves it
 * beside the nearest enemy, so 导雷2 needs a reflection to have happened first.
 */
using UnityEngine;
using System.Collections;
public class 百战水导雷 : MonoBehaviour
{
    public bool 防反;
    private void Start()
    {
        // The character is read once, in Start, from the parent's first child.
        绑定角色 = transform.parent.GetChild(0).GetComponent<百战水>();
    }
    public void 导雷2()
    {
        Character 追踪敌人 = 绑定角色.追踪最近敌方();
        防反特效.停止移动();
        // Places the effect one unit against the enemy's 攻击方向.x, with z set to 0: an enemy at x 5
        // with direction +1 puts it at x 4.
        防反特效.特效底座.transform.position = new Vector3(追踪敌人.底座位置.position.x - 1 * 追踪敌人.攻击方向.x, 追踪敌人.底座位置.position.y);
    }
    private 百战水 绑定角色;
    private 攻击特效脚本 防反特效;
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (防反)
        {
            Attack 受击脚本 = other.GetComponent<Attack>();
            if (受击脚本)
            {
                if (受击脚本.绑定角色.角色归属 == 绑定角色.角色归属)
                {
                    return;
                }
                if (绑定角色.当前动画名 == "防反1")
                {
                    StartCoroutine(抖动协程());
                    // Clearing 防反 means one arming yields at most one counter.
                    防反 = false;
                    // An attack with no bound effect yields 防反3, a cut of 2 to 秘卷冷却计时 and a 0.8 s
                    // stop.
                    if (!受击脚本.绑定特效)
                    {
                        绑定角色.攻击转阶段("防反3", "防反3");
                        绑定角色.秘卷冷却计时 -= 2;
                        绑定角色.时停(0.8f);

                    }
                    else if (受击脚本.绑定特效.是否飞行物)
                    {
                        绑定角色.时停(0.6f);
                        绑定角色.攻击转阶段("防反2", "防反2");
                        绑定角色.秘卷冷却计时 -= 2;
                        防反特效 = 受击脚本.绑定特效;
                        // The owner fields on both the Attack and its effect switch to 百战水, and
                        // its collider is turned off.
                        受击脚本.归属 = 绑定角色.角色归属;
                        防反特效.归属 = 绑定角色.角色归属;
                        受击脚本.绑定角色 = 绑定角色;
                        防反特效.绑定角色 = 绑定角色;
                        受击脚本.GetComponent<BoxCollider2D>().enabled = false;
                    }
                    else
                    {
                        绑定角色.攻击转阶段("防反3", "防反3");
                        绑定角色.时停(1f);
                    }
                    return;
                }
            }
        }



        // Needs a positive 超级无敌防反, 霸体等级 other than 3, counters left and 防反间隔 at 0. If a counter
        // still leaves some remaining, it rearms 0.75 s of invincibility, sets a 0.15 interval and
        // spawns a "飞雷神" hit box.
        if (绑定角色.超级无敌防反 > 0 && 绑定角色.霸体等级 != 3 && 绑定角色.防反次数 > 0 && 绑定角色.防反间隔 == 0)
        {
            Attack 受击脚本 = other.GetComponent<Attack>();
            if (受击脚本)
            {
                if (受击脚本.绑定角色.角色归属 == 绑定角色.角色归属)
                {
                    return;
                }
                绑定角色.攻击转阶段("二技能3", "二技能3段");
                绑定角色.防反次数--;
                if (绑定角色.防反次数 != 0)
                {
                    绑定角色.超级无敌防反 = 0.75f;
                    绑定角色.定时无敌(0.75f);
                    绑定角色.防反间隔 = 0.15f;
                    绑定角色.二技能x1 = 0.2f;
                    绑定角色.生成攻击框(new Vector2(transform.position.x, transform.position.y), "跟随底座", new Vector2(5, 1.7f), "", 绑定角色, new float[] { 0f, 8f }, 0.4f, 10, 0, "普攻", "击飞", 3f, "空中受击1", "僵直", 0.3f, "地面受击2", "暂无", 0f, "空中受击1", "", 0f, "受击动作", "", "水平击退", 0, 0, 0, 0f, "暂无", 0f, 0f, 0f, 0f, 0f, "", 0, 0, "斩击", 3, "暂无", "飞雷神");

                }


            }
        }
    }
    private IEnumerator 抖动协程()
    {
        // Real-time waits ignore Time.timeScale. The offsets +0.7, -0.7, -0.4 and +0.4 sum to
        // zero, so the camera returns to its starting height.
        yield return new WaitForSecondsRealtime(0.0167f);
        Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y + 0.7f, Camera.main.transform.position.z);
        yield return new WaitForSecondsRealtime(0.035f);
        Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y - 0.7f, Camera.main.transform.position.z);
        yield return new WaitForSecondsRealtime(0.035f);
        Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y - 0.4f, Camera.main.transform.position.z);
        yield return new WaitForSecondsRealtime(0.03f);
        Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y + 0.4f, Camera.main.transform.position.z);



    }
}
