/// <summary>
/// 个性化接口 自定义控制接口
/// </summary>
public abstract class ICustomController
{
    /// <summary>
    /// 是否允许SDK主动使用地理位置信息
    ///
    /// @return true可以获取，false禁止获取。默认为true
    /// 
    /// </summary>
    public virtual bool canReadLocation()
    {
        // Every default in this class grants access. A subclass must override each method whose
        // access it wants to deny.
        return true;
    }

    /// <summary>
    /// 是否允许SDK主动使用手机硬件参数
    ///
    /// @return true可以使用，false禁止使用。
    /// 
    /// </summary>
    public virtual bool canUsePhoneState()
    {
        return true;
    }

    /// <summary>
    /// 是否允许SDK主动获取OAID
    ///
    /// @return true可以使用，false禁止使用。
    /// 
    /// </summary>
    public virtual bool canUseOaid()
    {
        // Returning false here denies OAID use for the whole app.
        return true;
    }

    /// <summary>
    /// 是否允许SDK主动使用Mac地址信息
    ///
    /// @return true可以获取，false禁止获取。默认为true
    /// 
    /// </summary>
    public virtual bool canUseMacAddress()
    {
        return true;
    }

    /// <summary>
    /// 是否允许SDK主动使用ACCESS_NETWORK_STATE权限
    ///
    /// @return true可以使用，false禁止使用。默认为true
    /// 
    /// </summary>
    public virtual bool canUseNetworkState()
    {
        return true;
    }

    /// <summary>
    /// 是否允许SDK使用WRITE_EXTERNAL_STORAGE权限
    ///
    /// @return true可以使用，false禁止使用。默认为true
    /// 
    /// </summary>
    public virtual bool canUseStoragePermission()
    {
        // Storage access is also granted unless a subclass overrides this.
        return true;
    }

    /// <summary>
    /// 是否允许SDK主动获取安装列表
    ///
    /// @return true可以使用，false禁止使用。默认为true
    /// 
    /// </summary>
    public virtual bool canReadInstalledPackages()
    {
        return true;
    }

    /// <summary>
    /// 是否允许SDK主动使用个性化投放
    /// </summary>
    /// <returns></returns>
    public virtual bool canUsePersonalizedAd()
    {
        // Personalized delivery stays on unless a subclass returns false.
        return true;
    }

    /// <summary>
    /// 是否允许SDK主动使用传感器
    /// </summary>
    /// <returns></returns>
    public virtual bool canUseSensor()
    {
        // Sensor use is granted by default.
        return true;
    }
}
