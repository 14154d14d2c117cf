using System.IO;
using UnityEngine;

/// <summary>
/// The ext data: files the server ships beside the app (the string library, ...). Its loose form is
/// a folder: an ExtDataFullPath ending in "/" holds the files themselves. A path to a pack file is
/// downloaded and kept, but no pack is read here; files are then taken from Resources.
/// </summary>
public static class LPK_Manager
{
    public static string ExtDataFullPath;

    static bool inited = false;

    public static string ExtDataLocalPath
    {
        get { return Application.persistentDataPath + "/"; }
    }

    /// <summary>
    /// The version of the ext data in place: the data carries none of its own, so it is the
    /// version the caller holds it to be (1 for the data the app ships with, or the version just
    /// installed).
    /// </summary>
    public static int CheckExtData(int ver)
    {
        return ver;
    }

    /// <summary>
    /// A delta pack changes nothing in the loose folder; it is only logged.
    /// </summary>
    public static void MergeExtData(string dpkPath)
    {
        MyDebug.Log("ext data: no pack to merge, " + dpkPath);
    }

    public static void InitExtData(int language)
    {
        inited = true;
    }

    public static void ReleaseExtData()
    {
        inited = false;
    }

    /// <summary>
    /// The file of the loose folder, or null when there is none.
    /// </summary>
    public static byte[] TryLoadCommFile(string name)
    {
        if (!inited || ExtDataFullPath == null || !ExtDataFullPath.EndsWith("/"))
            return null;
        string fileName = ExtDataFullPath + name;
        return File.Exists(fileName) ? File.ReadAllBytes(fileName) : null;
    }
}
