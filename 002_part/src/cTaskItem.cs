/*
 * Serializable holder for two integers, num and isAccept.
 */
using UnityEngine;
using System;

[Serializable]
public class cTaskItem
{
    public int num;
    public int isAccept;
}
