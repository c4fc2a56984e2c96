/*
 * A Character with empty lifecycle methods and empty overrides for every action, so it never acts
 * on its own; its 霸体更新 always sets 霸体等级 to 3.
 */
using UnityEngine;

public class 假人脚本 : Character
{
    protected override void Awake()
    {
    }

    protected override void Start()
    {
    }

    protected override void Update()
    {
    }

    protected override void 霸体更新()
    {
        霸体等级 = 3;
    }

    public override void A动画事件(int 触发帧)
    {
    }

    public override void 使用普攻()
    {
    }

    public override void 使用一技能()
    {
    }

    public override void 使用二技能()
    {
    }

    public override void 使用秘卷()
    {
    }

    public override void 使用通灵()
    {
    }

    public override void 使用奥义()
    {
    }

    public override void 使用替身()
    {
    }

    public override void 使用子技能一()
    {
    }

    public override void 使用子技能二()
    {
    }
}
