using LitJson;


//历史记录 MessageData
public class CRecordDataItem
{
/// <summary>
/// One history record: a time value and its message text.
/// </summary>
public int time;
public string data;
}
