#region Header
/**
 * ImporterFunc.cs
 *   Delegate for importing custom types from JSON.
 **/
#endregion


using System;


namespace LitJson
{
    /// <summary>
    /// The non-generic form takes and returns Object; callers use the typed
    /// ImporterFunc&lt;TJson,TValue&gt;.
    /// </summary>
    delegate Object ImporterFunc (Object input);
    public delegate TValue ImporterFunc<TJson,TValue> (TJson input);
}
