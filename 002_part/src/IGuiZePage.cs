/*
 * Declares a card filter predicate, a card comparison and a default int array.
 */
using System;

public interface IGuiZePage
{
    Predicate<OneCardInfo> ShaiXuanQi { get; set; }
    Comparison<OneCardInfo> BiJiaoQi { get; set; }
    int[] DefaultGuize { get; }
}
