/*
 * Builds file paths under the app's persistent and bundled data folders, and reads or writes whole
 * text or byte files there. Resource reads prefer a persistent "ExtResource" copy when one exists.
 * All user saves go to "UserSaveData" under the persistent path.
 */
using System.IO;

public class GameSaveLoadMng {
    /// <summary>
    /// Folder and file names that callers pass as fileName; UserSettingPath ends with a slash, so a
    /// name appended to it lands in a subfolder.
    /// </summary>
    public static string TexturePath = "Texture";
    public static string SoundPath = "Sound";
    public static string GameDataCache = "GameDataCache";
    public static string UserSettingPath = "UserSetting/";
    public static string LoginHistory = "LoginHistory";

    /// <summary>
    ///获取实际读取文件的路径
    ///若存在PersistentDataPath中则使用此文件,否则尝试从StreamingAssets中读取
    /// </summary>
    public static string getDataPath(string fileName)
    {
        // Example: "a.json" resolves to persistent/ExtResource/a.json if that file exists;
        // otherwise it resolves to ExtResource/a.json under the Fun_GetDataPath folder, and that
        // second path is not checked for existence.
        string dataPath = getUpdateDataPath(fileName);
        if (File.Exists (dataPath)) {
			return dataPath;
		}
		return AppActions.Fun_GetDataPath() + "/ExtResource/" + fileName;
    }

    public static string getUpdateDataPath(string fileName)
    {
		return AppActions.Fun_GetPersistentDataPath() + "/ExtResource/" + fileName;
    }

    private static string getSavePath(string fileName)
    {
        string savePath = null;
        savePath = AppActions.Fun_GetPersistentDataPath() + "/UserSaveData/" + fileName;
        return savePath;
    }

    public static void saveStringToFile(string text, string fileName)
    {
        fileName = getSavePath(fileName);

        // Creates every missing folder on the way, so names with subfolders such as
        // "UserSetting/x" can be written; WriteAllText then overwrites any existing file.
        Directory.CreateDirectory(Path.GetDirectoryName(fileName));
        File.WriteAllText(fileName, text);
    }

    public static string loadStringFromFile(string fileName)
    {
        fileName = getSavePath(fileName);
        // A missing file gives null rather than an exception, so callers must check for null.
        if (File.Exists(fileName)) {
            return File.ReadAllText(fileName);
        }
        return null;
    }

    public static void saveBytesToFile(byte[] text, string fileName)
    {
        fileName = getSavePath(fileName);

        // Same folder creation as saveStringToFile, so byte saves can also use subfolder names.
        Directory.CreateDirectory(Path.GetDirectoryName(fileName));
        File.WriteAllBytes(fileName, text);
    }

    public static byte[] loadBytesFromFile(string fileName)
    {
        fileName = getSavePath(fileName);
        if (File.Exists(fileName))
        {
            return File.ReadAllBytes(fileName);
        }
        return null;
    }
}
