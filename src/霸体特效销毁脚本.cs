/*
 * Once the bound effect's character stops being 是否霸体, reparents this object under the scene object
 * named like it without (Clone) plus Pool, then returns it to ObjectPool.
 */
using UnityEngine;

public class 霸体特效销毁脚本 : MonoBehaviour
{

    public 纯特效脚本 绑定特效;

    private void Update()
    {
        if(绑定特效.绑定角色.是否霸体==false){
            gameObject.transform.parent=GameObject.Find(gameObject.name.Replace("(Clone)",string.Empty)+"Pool").transform;
            ObjectPool.Instance.PushObject(gameObject);
        }
    }
}
