/*
 * Keeps a static count of live instances: Awake adds one, OnDestroy removes one.
 */
using UnityEngine;

public class BlockWebResult : MonoBehaviour 
{
	public static int BlockWebResultCnt = 0;

	void Awake()
	{
		++BlockWebResultCnt;
	}
	
	public virtual void OnDestroy()
	{
		MyDebug.Assert(BlockWebResultCnt > 0, string.Empty);
		--BlockWebResultCnt;
	}
}
