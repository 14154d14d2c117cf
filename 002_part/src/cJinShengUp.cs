/*
 * Plain data holder for before-and-after values of an upgrade, kept as strings: guzhi, attack,
 * defence and life.
 */
using UnityEngine;

public class cJinShengUp
{
    public string guzhiOld;    //强化前的股值
    public string guzhiNew;    //强化后的股值
    public string userOldAttack;
    public string userNewAttack;
    public string userOldDefence;
    public string userNewDefence;
    public string userOldLife;
    public string userNewLife;
}
