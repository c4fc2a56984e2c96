/*
 * Pulls opposing Characters that touch this trigger toward 吸附位置 each frame. The trigger handlers
 * keep the target set, reading the Character from the other collider's first child and skipping
 * any whose 角色归属 matches the parent's Character. Update filters that set by invulnerability, float
 * height and 霸体等级, then moves each remaining base position.
 */
using System.Collections.Generic;
using UnityEngine;

public class 纯吸附脚本 : MonoBehaviour
{
    public float 高度min;
    public float 高度max;
    public Transform 吸附位置;
    public float 吸附速度;
    public bool 是否y轴;
    public bool 是否普攻;
    public bool 吸霸体;
    Character 归属;

    void Start()
    {
        // The owning Character must sit on the parent, since both trigger handlers compare against
        // its 角色归属.
        归属 = transform.parent.GetComponent<Character>();
        box = GetComponent<BoxCollider2D>();
    }

private BoxCollider2D box;
    void Update()
    {
        // While the box is disabled the set is emptied, so nothing stays pulled after the hitbox
        // turns off.
        if (!box.enabled && target.Count != 0) { target.Clear(); }
        if (target.Count > 0)
        {
            // Iterates a copy, so trigger callbacks changing the set cannot disturb the loop.
            List<Character> list = new List<Character>(this.target);
            for (int i = 0; i < list.Count; i++)
            {
                Character M = list[i];
                if (!M.是否无敌)
                {
                    if (!(M.浮空高度 > this.高度max))
                    {
                        // Both bounds are inclusive: with min 0 and max 1, heights 0 and 1 pass
                        // and 1.1 does not.
                        if (!(M.浮空高度 < this.高度min))
                        {
                            // Level 2 needs 吸霸体, level 1 is pulled unless 是否普攻 is set, and level 0
                            // always; any other level is skipped.
                            if (M.霸体等级 == 2 && 吸霸体 || (M.霸体等级 == 1 && !是否普攻) || (M.霸体等级 == 0))
                            {
                                if (是否y轴)
                                {
                                    // MoveTowards moves at most 吸附速度 × deltaTime per frame and
                                    // never overshoots: speed 5 at 0.02 s gives 0.1 units.
                                    M.底座位置.position = Vector3.MoveTowards(M.底座位置.position, 吸附位置.position, 吸附速度 * Time.deltaTime);
                                }
                                else
                                {
                                    // Only x is pulled here; the target keeps its own y.
                                    M.底座位置.position = Vector3.MoveTowards(M.底座位置.position, new Vector2(吸附位置.position.x, list[i].底座位置.position.y), 吸附速度 * Time.deltaTime);
                                }
                            }


                        }
                    }
                }

            }
        }
    }
    public HashSet<Character> target = new HashSet<Character>();
    private void OnTriggerEnter2D(Collider2D other)
    {

        if (other.transform.childCount == 0) { return; }
        Character L_Character = other.transform.GetChild(0).GetComponent<Character>();
        if (!L_Character)
        {
            return;
        }
        if (L_Character.角色归属 != 归属.角色归属)
        {
            target.Add(L_Character);
        }

    }
    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.transform.childCount == 0) { return; }
        Character L_Character = other.transform.GetChild(0).GetComponent<Character>();
        if (!L_Character)
        {
            return;
        }
        if (L_Character.角色归属 != 归属.角色归属)
        {
            target.Remove(L_Character);
        }
    }


}
