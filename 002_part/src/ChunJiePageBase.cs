/// <summary>
/// Base of the festival pages: Start builds the page's background through CreateBG, from the
/// textures under path.
/// </summary>
public abstract class ChunJiePageBase : QingbaoPageBase
{
    protected string path
    {
        get { return "ChunJie/"; }
    }

    public override void Start()
    {
        base.Start();
        CreateBG();
    }

    protected virtual void CreateBG()
    {
    }
}
