using UnityEngine;
using System;

/// <summary>
/// Display data and purchase callbacks for one top-up pack.
/// </summary>
public class ChongZhiInfo
{
    public string Desc;
    public string Name;
    public string Price;
    public int TotalYuanBao;
    public int YuanBao;
    public Action pay1;
    public Action pay2;
    /// <summary>
    /// Leaves YuanBao at 0, so a row built this way never equals TotalYuanBao and shows the strike
    /// line on the Fenvevia and ChangWan platforms.
    /// </summary>
    public ChongZhiInfo(string Name, string Info, string RenMinBi, int ToTal, Action callBack)
    {
        // The constructor parameter names are shifted: Name goes to Desc and Info goes to Name.
        this.Desc = Name;
        this.Name = Info;
        this.Price = RenMinBi;//显示
        this.pay1 = callBack;
        this.TotalYuanBao = ToTal;

    }
    public ChongZhiInfo(string Name, string Info, string RenMinBi, int ToTal, int yuanbao, Action callBack)
    {
        this.Desc = Name;
        this.Name = Info;
        this.Price = RenMinBi;//显示
        this.pay1 = callBack;
        this.TotalYuanBao = ToTal;
        this.YuanBao = yuanbao;
    }
    public ChongZhiInfo(string Name, string Info, string RenMinBi, int ToTal, int yuanbao, Action pay1, Action pay2)
    {
        this.Desc = Name;
        this.Name = Info;
        this.Price = RenMinBi;
        this.TotalYuanBao = ToTal;
        this.YuanBao = yuanbao;
        this.pay1 = pay1;
        this.pay2 = pay2;
    }
}
