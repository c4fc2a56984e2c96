/*
 * Each frame places this object midway between 敌方tr and the point at 我方tr plus (x偏差, y偏差), and
 * rotates and scales it from those two points; both transforms must be assigned before the first
 * Update.
 */
using UnityEngine;

public class 贝利亚闪电脚本 : MonoBehaviour
{
    public Transform 敌方tr; 
    public Transform 我方tr;
    public float x偏差;
    public  float y偏差;
    void Update()
    {
        Vector3 方向;
        if (敌方tr.position.x< 我方tr.position.x + x偏差)
        {
             方向 = new Vector3(敌方tr.position.x - 我方tr.position.x - x偏差, 敌方tr.position.y - 我方tr.position.y - y偏差);
        }
        else
        {
            方向 = new Vector3(我方tr.position.x + x偏差 - 敌方tr.position.x, 我方tr.position.y + y偏差 - 敌方tr.position.y);
        }
        
        // Both axes scale by a tenth of the horizontal gap between the two transforms, with the
        // offsets left out; e.g. 30 units apart gives scale 3.
        transform.localScale = new Vector3(Mathf.Abs(我方tr.transform.position.x - 敌方tr.transform.position.x) / 10,
            Mathf.Abs(我方tr.transform.position.x - 敌方tr.transform.position.x) / 10, 1);

        float rotation = Vector3.SignedAngle(Vector3.right, 方向, Vector3.forward) / 2;
        transform.eulerAngles = new Vector3(0, 0,  rotation);

        transform.position = new Vector2((我方tr.transform.position.x+ x偏差 + 敌方tr.transform.position.x) / 2, 
            (我方tr.transform.position.y+ y偏差 + 敌方tr.transform.position.y) / 2);
    }

}
