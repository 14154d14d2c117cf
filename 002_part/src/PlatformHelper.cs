/*
 * Base class for the platform helpers. By default, Init, Login, Logout, SwitchAccount and
 * EnterUserCenter call static methods on an Android Java class through the imp* wrappers. Init
 * creates that class, so the other defaults throw a NullReferenceException if they run before it.
 * Subclasses override most of these to use their own SDK, and they must supply CheckUpdate,
 * OnLogin and OnLogout.
 */
using UnityEngine;

public abstract class PlatformHelper
{
    /// <summary>
    /// Static, so one Java class handle is shared by every helper instance.
    /// </summary>
    private static AndroidJavaClass platHelperJavaClass = null;

    #region

    public virtual void Init()
    {
        impInitSdk();
    }

    /// <summary>
    /// Login passes false and SwitchAccount passes true as the force flag to the same Java "Login"
    /// method.
    /// </summary>
    public virtual void Login()
    {
        impLogin(false);
    }

    public virtual void Logout()
    {
        impLogout();
    }

    public virtual void SwitchAccount()
    {
        impLogin(true);
    }

    public virtual void EnterUserCenter()
    {
        impEnterUserCenter();
    }

    public abstract void CheckUpdate();

    // android
    protected void impInitSdk()
    {
        // Sets the shared handle before InitSDK, so a failure to find the class leaves later calls
        // without a handle.
        platHelperJavaClass = new AndroidJavaClass("com.lorberen.platform.platHelper");
        platHelperJavaClass.CallStatic("InitSDK", new object[] { });
    }
    protected void impLogin(bool bForce)
    {
        platHelperJavaClass.CallStatic("Login", new object[] { bForce });
    }

    protected void impLogout()
    {
        platHelperJavaClass.CallStatic("Logout", new object[] { });
    }

    /// <summary>
    /// Returns whatever the Java side gives for the session id.
    /// </summary>
    protected string impGetSID()
    {
        return platHelperJavaClass.CallStatic<string>("GetSessionId", new object[] { });
    }

    protected void impEnterUserCenter()
    {
        platHelperJavaClass.CallStatic("EnterUserCenter", new object[] { });
    }
    protected bool impGetDebugMode()
    {
        return platHelperJavaClass.CallStatic<bool>("GetDebugMode", new object[] { });
    }
    #endregion

    public virtual void Bind()
    {

    }

    public abstract void OnLogin();

    public abstract void OnLogout();

    public virtual void OnBind()
    {

    }

    /// <summary>
    /// Defaults to not bound; FbPlatformHelper overrides this.
    /// </summary>
    public virtual bool IsBind()
    {
        return false;
    }
}
