/*
 * On wake, caches the Animator and Character from this object, and the Rigidbody2D and Transform
 * searched upward from this object through its parents.
 */
using UnityEngine;

public class PlayerAnimation : MonoBehaviour
{
    private Animator 角色动画;
    private Rigidbody2D 移动控制;
    public SpriteRenderer sprite;
    private Transform 角色位置;
    private Character 角色;

    private void Awake()
    {
        角色动画 = GetComponent<Animator>();
        移动控制 = GetComponentInParent<Rigidbody2D>();
        角色位置 = GetComponentInParent<Transform>();
        角色 = GetComponent<Character>();
    }

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
