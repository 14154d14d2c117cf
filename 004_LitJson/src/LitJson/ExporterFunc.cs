#region Header
/**
 * ExporterFunc.cs
 *   Delegate for exporting custom types to JSON.
 **/
#endregion


using System;


namespace LitJson
{
    /// <summary>
    /// The non-generic form is internal; callers register exporters through the generic
    /// ExporterFunc&lt;T&gt;.
    /// </summary>
    delegate void ExporterFunc (object obj, JsonWriter writer);
    public delegate void ExporterFunc<T> (T obj, JsonWriter writer);
}
