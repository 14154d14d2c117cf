/*
 * Plain record with public fields and no logic; callers fill and read the values directly.
 */
using UnityEngine;

public class EventResultInfo
{
	public int ID;
	public string NickName;
	public int Level;
    public string head;
	public int MainCardID;
    public int Intimacy;
	public int Number;
}
