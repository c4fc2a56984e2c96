/*
 * Reuses GameObject instances, grouped by prefab name. GetObject hands back a queued instance and
 * creates one when none is queued. PushObject deactivates an instance and queues it under its name
 * with "(Clone)" removed. One lazily created shared instance holds the queues. New instances are
 * parented under a holder named after the prefab, which sits below one root object.
 */
using System.Collections.Generic;
using UnityEngine;

//对象池：按预制体名字存放回收的实例，放在名为“预制体名+Pool”的物体下
public class ObjectPool
{
    private static ObjectPool instance;
    private readonly Dictionary<string, Queue<GameObject>> 对象池 = new Dictionary<string, Queue<GameObject>>();
    private GameObject 池根节点;

    public static ObjectPool Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new ObjectPool();
            }
            return instance;
        }
    }

    public GameObject GetObject(GameObject 预制体)
    {
        Queue<GameObject> 队列;
        //换场景后池里的实例已被销毁，丢掉它们
        while (对象池.TryGetValue(预制体.name, out 队列) && 队列.Count > 0 && 队列.Peek() == null)
        {
            队列.Dequeue();
        }
        if (!对象池.ContainsKey(预制体.name) || 对象池[预制体.name].Count == 0)
        {
            // The new instance is queued first and then dequeued below, so both paths end at the
            // same Dequeue. Instantiate names it the prefab name plus "(Clone)", and PushObject
            // strips that suffix so the key matches.
            GameObject 新实例 = Object.Instantiate(预制体);
            PushObject(新实例);
            if (池根节点 == null)
            {
                池根节点 = new GameObject("ObjectPool");
            }
            GameObject 子池 = GameObject.Find(预制体.name + "Pool");
            if (子池 == null)
            {
                子池 = new GameObject(预制体.name + "Pool");
                子池.transform.SetParent(池根节点.transform);
            }
            新实例.transform.SetParent(子池.transform);
        }
        GameObject 实例 = 对象池[预制体.name].Dequeue();
        实例.SetActive(true);
        return 实例;
    }

    public void PushObject(GameObject 实例)
    {
        string 名字 = 实例.name.Replace("(Clone)", string.Empty);
        if (!对象池.ContainsKey(名字))
        {
            对象池.Add(名字, new Queue<GameObject>());
        }
        对象池[名字].Enqueue(实例);
        实例.SetActive(false);
    }
}
