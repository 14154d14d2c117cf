/// <summary>
/// Read-only view of a web request, used as IWebRequest.mWWW: response text, error, URL and
/// completion flag.
/// </summary>
public interface iWWW
{
    string text { get; }
    string error { get; }
    string url { get; }
    bool isDone { get; }
}
