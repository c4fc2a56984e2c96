/*
 * Holds Inspector-assigned lists of sprites and strings, with no behavior.
 */
using System.Collections.Generic;
using UnityEngine;


public class 贴图存储脚本: MonoBehaviour
{
    public List<Sprite> 贴图;
    public List<string> 文本;
}
