#region Header
/**
 * PropertyMetadata.cs
 *   Stores information about JSON object properties for use by ObjectMetadata.
 **/
#endregion


using System;
using System.Reflection;


namespace LitJson
{
    /// <summary>
    /// IsField says whether Info refers to a field or to a property.
    /// </summary>
    struct PropertyMetadata
    {
        public MemberInfo Info;
        public bool       IsField;
        public Type       Type;
    }
}
