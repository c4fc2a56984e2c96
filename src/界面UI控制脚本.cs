/*
 * Defines a component whose Start and Update are empty.
 */
using UnityEngine;

public class 界面UI控制脚本 : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }
}
