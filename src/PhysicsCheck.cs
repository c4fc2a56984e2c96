/*
 * Each frame, tests whether a circle at the object's position plus 底座偏差 overlaps any collider on
 * 地面检测层, stores the result in 是否落地, and draws that circle when selected.
 */
using UnityEngine;

public class PhysicsCheck : MonoBehaviour
{
    public bool 是否落地;
    public float 落地检测半径;
    public LayerMask 地面检测层;
    public Vector2 底座偏差;

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        Check();
    }

    public void Check()
    {
        是否落地 = Physics2D.OverlapCircle((Vector2)transform.position + 底座偏差, 落地检测半径, 地面检测层);
    }

    void OnDrawGizmosSelected()
    {
        Gizmos.DrawWireSphere((Vector2)transform.position + 底座偏差, 落地检测半径);
    }
}
