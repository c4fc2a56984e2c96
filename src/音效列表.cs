/*
 * Maps an index to a list of sound ids and plays them through the Character on the same
 * GameObject, passing one to four ids in one call.
 */
using System.Collections.Generic;
using UnityEngine;

public class 音效列表 : MonoBehaviour
{
    [System.Serializable]public struct node
    {
        public List<int> 音效;
    }

    public List<node> 列表;

    Character 角色;

    private void Start()
    {
        角色 = GetComponent<Character>();
    }

    public void 音效(int n)
    {
        // A list with zero or more than four ids plays nothing.
        if (列表[n].音效.Count == 1) 角色.播放音效(列表[n].音效[0]);
        if (列表[n].音效.Count == 2) 角色.播放音效(列表[n].音效[0], 列表[n].音效[1]);
        if (列表[n].音效.Count == 3) 角色.播放音效(列表[n].音效[0], 列表[n].音效[1], 列表[n].音效[2]);
        if (列表[n].音效.Count == 4) 角色.播放音效(列表[n].音效[0], 列表[n].音效[1], 列表[n].音效[2], 列表[n].音效[3]);
    }

}
