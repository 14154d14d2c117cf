/*
 * Data holder filled by its constructor with two strings, an int and a Color, each exposed as a
 * public read-write auto-property.
 */
using UnityEngine;
using LitJson;

public class MyFriendItemTip
{
    public MyFriendItemTip(string NickName,string guanxi,int youQingDian,Color theColor)
    {
        this.NickName = NickName;
        guanXi = guanxi;
        this.youQingDian = youQingDian;
        this.theColor = theColor;
    }

    public string NickName {
        get;
        set;
    }

    public string guanXi
    {
        get;
        set;
    }

    public int youQingDian
    {
        get;
        set;
    }

    public Color theColor
    {
        get;
        set;
    }
}
