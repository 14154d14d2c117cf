/*
 * Orders friends by Intimacy, highest first, and breaks ties by Level, highest first; for example,
 * Intimacy 5 sorts before Intimacy 3.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;
public class IntimacyFirstComparer:IComparer<FriendInfo>
{
    public int Compare(FriendInfo x, FriendInfo y)
    {
        if (x.Intimacy == y.Intimacy)
        {
            return -x.Level.CompareTo(y.Level);
        }
        return -x.Intimacy.CompareTo(y.Intimacy);
    }
}
