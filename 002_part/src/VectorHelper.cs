using UnityEngine;

/// <summary>
/// Small vector helpers for layout.
/// </summary>
public static class VectorHelper
{
    /// <summary>
    /// The point (0, 0, z): a depth only.
    /// </summary>
    public static Vector3 WhereZ(float z)
    {
        return new Vector3(0, 0, z);
    }
}
