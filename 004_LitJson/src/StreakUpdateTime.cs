/// <summary>
/// UpdateTimer reads and writes GameDataMng.StreakTime.Seconds, so every instance shares one timer
/// value.
/// </summary>
public class StreakUpdateTime  {
	public int ID;
	public float UpdateTimer
	{
		get{return GameDataMng.StreakTime.Seconds;}
		set
		{
			GameDataMng.StreakTime.Seconds = value;
		}
	}
}
