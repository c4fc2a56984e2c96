using UnityEngine;
using UnityEngine.UI;

public class 图标信息脚本 : MonoBehaviour
{
    public enum E_图标类型
    {
        被选图标, 已选图标, 切页图标,纯摆设
    };
    public enum E_图标归属
    {
        己方, 敌方, 无
    };

    public E_图标类型 图标类型;
    public E_图标归属 图标归属;
    public GameObject 绑定预制体;     //该图标绑定的预制体
    public string 绑定对象名称;     //该图标绑定对象的名称
    /// <summary>
    /// Index of this icon in the full icon array, kept so initialisation lines up icons with their
    /// entries.
    /// </summary>
    public int 序号;        //该图标在所有图标数组中的序号，用于初始化时防止出错
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
