/// <summary>
/// Abstract scheduler of named actions after a delay: subclasses supply alarm, cancel and
/// cancelAll, and setting Enable logs the new value and, when false, also calls cancelAll.
/// </summary>
public abstract class AlarmerBase
{
    public  const string TILI = "Tili";
    public const string JUNLING = "Junling";
    
    private bool enable;
    
    public abstract void alarm(string action, int delay);
    
    public abstract void cancel(string action);
    
    public abstract void cancelAll();
    

    public bool Enable
    {
        get
        {
            return enable;
        }
        set
        {
            MyDebug.Log("Alarmer.Enable = " + value);
            this.enable = value;
            if (!enable)
            {
                cancelAll();
            }
        }
    }
}
