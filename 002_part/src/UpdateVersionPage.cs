/*
 * Downloads the files named by a version check and records the new version once all are saved.
 * init must be called before Start. Start clears the stored version file, deletes the listed
 * update files (or the whole update directory) and totals the sizes to fetch. Update then fetches
 * one file per WWW at a time, writes it under the update path and removes it from add. When the
 * saved size reaches the total, it saves newVersion, destroys the page and runs the finish action.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;

public class UpdateVersionData
{
    /// <summary>
    /// del maps an int key to a file path to delete; add maps a file path to its size, and those
    /// sizes weight the progress.
    /// </summary>
    public Dictionary<int, string> del = new Dictionary<int, string>();
    public Dictionary<string, int> add = new Dictionary<string, int>();
    public string error = string.Empty;
    public string newVersion = "0";
}

public class UpdateVersionPage : PageBase
{
    string UpdateSeverPath = ServerURL.instance.Url + "Version/";
    //请求到的需要更新的数据
    UpdateVersionData mUpdateVersionData;
    //已经更新的资源文件大小
    float mUpdatedSize;
    //资源文件总大小
    float mAllSize;
    //当前正在更新的资源
    WWW mCurUpdateWWW;
    string mCurUpdateFile;
    //更新完成后执行的方法（点击开始游戏）
    System.Action mUpdateFinishAction;

    public override void Start()
    {
        base.Start();

        MyDebug.Assert(mUpdateVersionData != null);

        string VersionFile = GameSaveLoadMng.getUpdateDataPath(CheckUpdateVersionRequest.VersionFileName);
        // The version file is removed before downloading and rewritten only after every file
        // finishes, so an update that stops early leaves no version file.
        if (File.Exists(VersionFile))
            File.Delete(VersionFile);

        //出现文件损坏的情况下，删除更新目录
        if (mUpdateVersionData.error == "updateError")
        {
            // With updateError the whole update directory is deleted recursively and the del list
            // is skipped.
            Directory.Delete(GameSaveLoadMng.getUpdateDataPath(string.Empty), true);
        }
        else
        {
            foreach (KeyValuePair<int, string> item in mUpdateVersionData.del)
            {
                string file = GameSaveLoadMng.getUpdateDataPath(item.Value);
                if (File.Exists(file))
                    File.Delete(file);
            }
        }


        foreach (var item in mUpdateVersionData.add)
        {
            mAllSize += item.Value;
        }

    }
    public void init(UpdateVersionData data, System.Action updateFinishAction)
    {
        mUpdateVersionData = data;
        mUpdateFinishAction = updateFinishAction;
    }
    protected override void Update()
    {
        base.Update();
        if (getMainProgress() >= 1f)
        {
            GameSaveLoadMng.saveStringToFile(mUpdateVersionData.newVersion, CheckUpdateVersionRequest.VersionFileName);

            Object.Destroy(gameObject);
            //开始游戏
            if (mUpdateFinishAction != null)
                mUpdateFinishAction();
        }
        if (mCurUpdateWWW == null)//当前没有正在更新的资源
        {
            MyDebug.Assert(mUpdateVersionData.add.Count > 0);
            // Takes whichever entry the dictionary enumerates first. Finished files are removed
            // from add, so each pass picks a file not yet fetched.
            foreach (var item in mUpdateVersionData.add)
            {
                mCurUpdateFile = item.Key;
                mCurUpdateWWW = new WWW(UpdateSeverPath + mCurUpdateFile);
                break;
            }
        }
        else
        {
            //如果出现错误，下载到本次为止
            if (mCurUpdateWWW.error != null)
            {
                MyDebug.LogError(mCurUpdateWWW.error);
                // On a download error the page is destroyed and the finish action is not called.
                Object.Destroy(gameObject);

            }
            else if (mCurUpdateWWW.isDone)
            {
                string path = GameSaveLoadMng.getUpdateDataPath(mCurUpdateFile);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllBytes(path, mCurUpdateWWW.bytes);
                //已经更新的文件大小和未更新的文件数量修改
                mUpdatedSize += mUpdateVersionData.add[mCurUpdateFile];
                mUpdateVersionData.add.Remove(mCurUpdateFile);

                mCurUpdateWWW = null;
                mCurUpdateFile = null;
            }
        }
    }
    float getSubProgress()
    {
        return mCurUpdateWWW == null ? 0 : mCurUpdateWWW.progress;
    }
    float getMainProgress()
    {
        // Progress is saved size over total size: with sizes 100 and 300, finishing the 100 file
        // gives 100/400 = 0.25. An empty add leaves the total at 0, and the method returns 1 at
        // once.
        return mAllSize == 0 ? 1 : mUpdatedSize / mAllSize;
    }
}
