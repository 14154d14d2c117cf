#region Header
/**
 * Condition.cs
 *   Simple enumeration containing the different conditions a JsonReader
 *   can have.
 **/
#endregion



namespace LitJson
{
    /// <summary>
    /// Conditions a JsonReader can be in while reading.
    /// </summary>
    enum Condition
    {
        InArray,
        InObject,
        NotAProperty,
        Property,
        Value
    }
}
