/*
 * Keeps a text sprite readable when its effect base is mirrored.
 */
using UnityEngine;
using System; 
using UnityEngine.UI;
using Object = UnityEngine.Object;
using TMPro;

public class 文字方向固定 : MonoBehaviour
{
    public Transform 特效底座;

    public Transform 文字贴图;

    public bool 是否翻转;

    //翻转功能
    void Update()
    {
        // A rotation with y exactly 1 is a 180° turn about Y. Giving the child the same local turn
        // cancels it, and 是否翻转 stops the turn being reapplied every frame.
        if(特效底座.transform.rotation.y == 1f && 是否翻转 == false)
        {
            文字贴图.localRotation = new Quaternion(0, 1, 0, 0);
            是否翻转 = true;
        }
        else if(特效底座.transform.rotation.y != 1f && 是否翻转 == true)
        {
            文字贴图.localRotation = Quaternion.identity;
            是否翻转 = false;
        }
    }
}
