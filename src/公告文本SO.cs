/*
 * An empty asset type that the editor's create menu can make.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "NewNoticeData", menuName = "自定义目录/公告文本SO")]

public class 公告文本SO : ScriptableObject
{
}
