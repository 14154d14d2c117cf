/*
 * Holds one texture id per suffix, for the name baseTexName + suffix; an id above zero means that
 * texture is loaded. load creates only the missing ones and release frees the loaded ones, so both
 * can be repeated. With a null base name both do nothing and HasTexture stays false.
 */
using UnityEngine;

/// <summary>
/// 在交界面中图片按钮达到多种状态 一帧一帧地显示按钮背景的代码
/// </summary>
public class MultiTextureSpriteHelper
{
    string baseTexName;
    //T16_LevelUp_Window_CloseButton_0
    //T16_LevelUp_Window_CloseButton_1
    //T16_LevelUp_Window_CloseButton_2
    string[] endNames;
    int[] texIds;

    public MultiTextureSpriteHelper(string baseTexName, string[] endNames)
    {
        this.baseTexName = baseTexName;
        this.endNames = endNames;
        texIds = new int[endNames.Length];
    }

    public void load()
    {
        loadReleaseTexture(true);
    }

    public void release()
    {
        loadReleaseTexture(false);
    }

    /// <summary>
    /// id is a position in endNames, not a suffix: with {"", "_0", "_1"}, HasTexture(2) asks about
    /// baseTexName + "_1".
    /// </summary>
    public bool HasTexture(int id)
    {
        return texIds[id] > 0;
    }

    private void loadReleaseTexture(bool isLoad)
    {
        if (baseTexName != null)
        {
            int i = 0;
            foreach (string name in endNames)
            {
                string strFullName = baseTexName + name;
                if (isLoad)
                {
                    // A non-positive id counts as missing, so the next load tries that name again.
                    if (texIds[i] <= 0)
                    {
                        texIds[i] = GB_Res.Inst.CreateTexture(strFullName, false);
                    }
                }
                else
                {
                    if (texIds[i] > 0)
                    {
                        // Ids are reset after release, so a second release does nothing and a later
                        // load creates them again.
                        GB_Res.Inst.ReleaseTexture(texIds[i]);
                        texIds[i] = 0;
                    }
                }
                i++;
            }
        }
    }
}
