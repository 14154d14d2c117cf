#region Header
/**
 * WrapperFactory.cs
 *   Delegate for creating IJsonWrapper instances. Used by ObjectMetadata.
 **/
#endregion


using System;


namespace LitJson
{
    /// <summary>
    /// Builds a fresh IJsonWrapper each time it is called.
    /// </summary>
    public delegate IJsonWrapper WrapperFactory ();
}
