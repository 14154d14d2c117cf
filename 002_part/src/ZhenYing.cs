/*
 * Maps a ZhenYingType to its display name prefixed with a colour string, by indexing two parallel
 * static arrays with the enum's integer value.
 */
using UnityEngine;


public class ZhenYing
{
    /// <summary>
    /// Index 0 is empty in both arrays, so a value of 0 yields an empty string. The names are
    /// fetched from edStr once, when the class is first used.
    /// </summary>
    private static string[] ZhenYingName = new string[] { string.Empty, edStr.Inst.GetStr("WEI"), edStr.Inst.GetStr("SHU"), edStr.Inst.GetStr("WU"),edStr.Inst.GetStr("QUN")};
    private static string[] ZhenYingColors = new string[] {string.Empty, "[#FF3E24FF]", "[#69E53DFF]", "[#11A3F7FF]", "[#EEB519FF]" };
    private static string getName(ZhenYingType zy)
    {
        return ZhenYingName[(int)zy];
    }
    private static string getColorString(ZhenYingType zy)
    {
       return ZhenYingColors[(int)zy];
    }
    public static string getColorName(ZhenYingType zy)
    {
        return getColorString(zy)+ getName(zy);
    }
}
