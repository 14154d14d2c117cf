/// <summary>
/// A texture key of the gbk_* classes: its AssetPath is the name GB_Res loads, and the key stands
/// for that name wherever a texture name is expected.
/// </summary>
public class GB_Key
{
    public readonly string AssetPath;

    public GB_Key(string assetPath)
    {
        AssetPath = assetPath;
    }

    public static implicit operator string(GB_Key key)
    {
        return key.AssetPath;
    }
}

public class gbk_CommonBtnUI
{
    public static readonly GB_Key tex_button = new GB_Key("CommonBtnUI/tex_button");
}

public class gbk_ListSelect
{
    public static readonly GB_Key SelectUp = new GB_Key("ListSelect/SelectUp");
}

public class gbk_StrengthenResultInfo
{
    public static readonly GB_Key jiantou_Double = new GB_Key("StrengthenResultInfo/jiantou_Double");
}
