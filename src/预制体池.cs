/*
 * Keeps one instance holding three 角色信息SO references alive across scene loads; any later copy
 * destroys its own GameObject in Awake.
 */
using UnityEngine;

public class 预制体池 : MonoBehaviour
{
    public 角色信息SO 忍者池;
    public 角色信息SO 秘卷池;
    public 角色信息SO 通灵池;

    //全局访问接口
    public static 预制体池 Instance { get; private set; }

    void Awake()
    {
        if (Instance != null)
        {
            Destroy(gameObject);
            return;
        }
        else {
            Instance=this;
        }
        DontDestroyOnLoad(gameObject);
    }
    
    void Start()
    {
        
    }
    void Update()
    {
        
    }
}
