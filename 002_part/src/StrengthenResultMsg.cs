/// <summary>
/// Holds the strengthen reply parsed from JSON, including the main card's experience before and
/// after.
/// </summary>
public class StrengthenResultMsg
{
    public int mainCardExp_old;
    public int mainCardExp_new;
    public string msgType;    
    public string result;
}
