using System.IO;
using UnityEngine;

/// <summary>
/// Debug settings of test and debug builds, read from "key=value" lines of ExDbgSetting.txt beside
/// the data folder; serverUrl points the game at another server.
/// </summary>
public class ExDbgSetting
{
    public static ExDbgSetting Inst = new ExDbgSetting();

    public string serverUrl;

    /// <summary>
    /// False when the file is missing.
    /// </summary>
    public bool InitFromFile(string buildTime)
    {
        string fileName = Application.dataPath + "/../ExDbgSetting.txt";
        if (!File.Exists(fileName))
            return false;
        MyDebug.Log("ExDbgSetting for build " + buildTime);
        foreach (string line in File.ReadAllLines(fileName))
        {
            int pos = line.IndexOf('=');
            if (pos > 0 && line.Substring(0, pos).Trim() == "serverUrl")
                serverUrl = line.Substring(pos + 1).Trim();
        }
        return true;
    }
}
