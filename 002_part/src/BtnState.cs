/// <summary>
/// Button state numbers (texture suffixes) grouped by button kind.
/// </summary>
public class BtnState
{
    /// <summary>
    /// The double-strengthen toggle: CHANG_ZHENG is the plain state, CHANG_BEI the chosen one.
    /// </summary>
    public static class AnNiu
    {
        public const int AN_NIU_CHANG_ZHENG = 1;
        public const int AN_NIU_CHANG_BEI = 2;
    }
}
