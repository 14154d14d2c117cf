/*
 * Keeps a server-supplied seconds count that advances by the UTC time elapsed since it was set.
 */
using System;

public class ServerTimer
{
	private int totalSeconds;

	private DateTime dateTime;

	public int TotalSeconds
	{
		get
		{
			return totalSeconds + (int)(DateTime.UtcNow - dateTime).TotalSeconds;
		}
		set
		{
			totalSeconds = value;
			dateTime = DateTime.UtcNow;
		}
	}
}
