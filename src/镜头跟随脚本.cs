/*
 * Moves the camera after a bound character every frame. Normally it eases toward a look-ahead
 * point clamped to the map; during a timed close-up it travels at a fixed speed toward a focus
 * point instead. 镜头绑定 must be called first, and the range and focus setters adjust the clamp
 * values that Update uses.
 */
using UnityEngine;
using System; 
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;
using TMPro;

public class 镜头跟随脚本 : MonoBehaviour
{
    public Character 主控角色;
    public Transform target; // 需要跟随的角色

    public bool 是否镜头特写;
    public Vector3 镜头特写目标点;
    public float 镜头特写速度;
    public float 镜头特写时间;
    public float 镜头特写x限制;
    public float 镜头特写y限制;

    [SerializeField] float 前视点数值 = 6;
    [SerializeField] float 高度数值 = 3;
    //镜头的平滑速度
    [SerializeField] float smoothSpeed;

    [SerializeField] float widthX = 10;
    [SerializeField] float minY = 2;
    [SerializeField] float maxY = 2;
    [SerializeField] float minX;
    [SerializeField] float maxX;

    /// <summary>
    /// Argument order: x1 sets widthX, y1 and y2 set the vertical bounds, and x2 sets the
    /// look-ahead distance.
    /// </summary>
    public void 重设镜头范围(float x1, float y1, float y2, float x2)
    {
        widthX = x1;
        minY = y1;
        maxY = y2;
        前视点数值 = x2;

    }
    public void 重设镜头范围(float x1, float y1, float y2)
    {
        widthX = x1;
        minY = y1;
        maxY = y2;
    }

    public void 重设聚焦位置(float y)
    {
        高度数值 = y;
    }
    
    public void 镜头设置恢复()
    {
        widthX = 10;
        minY = 2;
        maxY = 2;
        前视点数值 = 6;
        战斗通用事件.Instance.原始镜头大小 = 8;
    }

    void Start()
    {
        
    }

    void Update()
    {
        if(主控角色 != null && target != null)
        {
            if(!是否镜头特写)
            {
                // x looks ahead in the facing direction and stays widthX inside each map edge.
                // With edges -30 and 30 and widthX 10, a target at 18 facing right gives 18 + 6 =
                // 24, clamped to 20. y is the target height plus 高度数值, clamped to minY..maxY,
                // which pins it at 2 by default.
                transform.position = Vector3.Lerp(this.transform.position, new Vector3(Mathf.Clamp(target.position.x + 主控角色.攻击方向.x * 前视点数值, 战斗通用事件.Instance.地图x轴边缘[0] + widthX, 战斗通用事件.Instance.地图x轴边缘[1] - widthX), Mathf.Clamp(target.position.y + 高度数值, minY, maxY), transform.position.z), smoothSpeed * Time.deltaTime);
            }
            else
            {
                transform.position = Vector3.MoveTowards(transform.position, new Vector3(镜头特写目标点.x, 镜头特写目标点.y, transform.position.z), 镜头特写速度 * Time.deltaTime);
                // During a close-up, the x range widens by 镜头特写x限制, and y has only a lower bound,
                // minY minus 镜头特写y限制.
                transform.position = new Vector3(Mathf.Clamp(transform.position.x, 战斗通用事件.Instance.地图x轴边缘[0] + widthX - 镜头特写x限制, 战斗通用事件.Instance.地图x轴边缘[1] - widthX + 镜头特写x限制), Mathf.Clamp(transform.position.y, minY - 镜头特写y限制 , transform.position.y), transform.position.z);
            }

            if(是否镜头特写)
            {
                // The close-up ends on the first frame after the timer reaches zero.
                if(镜头特写时间 > 0)
                {
                    镜头特写时间 = 镜头特写时间 - Time.deltaTime;
                }
                else
                {
                    镜头特写时间 = 0;                
                    是否镜头特写 = false;
                }
            }
        }
    }

    public void 镜头特写(Vector3 目标点, float 速度, float 时间)
    {
        镜头特写目标点 = 目标点;
        镜头特写速度 = 速度;
        镜头特写时间 = 时间;
        镜头特写x限制 = 0;
        镜头特写y限制 = 0;
        是否镜头特写 = true;
    }

    public void 镜头特写(Vector3 目标点, float 速度, float 时间, float 边缘限制, float 底部限制)
    {
        镜头特写目标点 = 目标点;
        镜头特写速度 = 速度;
        镜头特写时间 = 时间;
        镜头特写x限制 = 边缘限制;
        镜头特写y限制 = 底部限制;
        是否镜头特写 = true;
    }

    //绑定
    public void 镜头绑定(GameObject 绑定角色)
    {
        // The Character may sit on a child object, but the followed transform is the passed
        // object's own.
        主控角色 = 绑定角色.GetComponentInChildren<Character>();
        target = 绑定角色.GetComponent<Transform>();
    }
}
