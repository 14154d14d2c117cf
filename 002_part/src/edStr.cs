/*
 * Loads a binary string table into a dictionary and looks strings up by name. CreateInst sets the
 * static Inst and its dictionary before loading, which GetStr and ReloadStrLib need. The table is
 * tried first through LPK_Manager, then from Resources. It starts with the characters "EDS ", then
 * a ';'-separated language list, an Int32 entry count and, per entry, a name followed by one
 * string per language. Only the first language column is kept.
 */
using UnityEngine;
using System.IO;
using System.Collections.Generic;

public class edStr
{
    public static edStr Inst;

    //strName, text
    Dictionary<string, string> strdic;

    public string getShuZi(int i)
    {

        // Only 0–10 are looked up: 3 becomes "SHU_ZI_3"; anything else returns an empty string.
        if (i < 0 || i > 10)
            return string.Empty;

        string key = "SHU_ZI_" + i;

        return GetStr(key);
    }

    /// <summary>
    /// Missing keys give null, not an empty string, since TryGetValue resets its out value on
    /// failure; NewGuidePage relies on that for guide steps that have no "GT_" string.
    /// </summary>
    public string GetStr(string strName)
    {
        string ret = string.Empty;
        if (strdic.TryGetValue(strName, out ret))
            return ret;
        return ret;
    }

    public static edStr CreateInst(string strFileName)
    {
        // Inst is assigned before loading, so it exists even when ReloadStrLib fails.
        Inst = new edStr();
        Inst.strdic = new Dictionary<string, string>();
        Inst.ReloadStrLib(strFileName);
        return Inst;
    }

    public bool ReloadStrLib(string strFileName)
    {
        // Cleared first, so a failed reload leaves the table empty or holding only the entries
        // read before the failure.
        strdic.Clear();

        byte[] strlib = null;

        strlib = LPK_Manager.TryLoadCommFile(strFileName + ".bytes");

        if (strlib == null)
        {
            // Resources.Load takes the name without the ".bytes" extension used for LPK_Manager.
            TextAsset asset = (TextAsset)Resources.Load(strFileName);
            if (asset != null) { strlib = asset.bytes; }
        }


        if (strlib == null)
        {
            Debug.LogError("can't reload strlib " + strFileName);
            return false;
        }

        //read strlib file
        try
        {
            using (BinaryReader br = new BinaryReader(new MemoryStream(strlib)))
            {

                if (br.ReadChar() != 'E' ||
                    br.ReadChar() != 'D' ||
                    br.ReadChar() != 'S' ||
                    br.ReadChar() != ' ')
                {
                    Debug.LogError("illegal strlib file" + strFileName);
                    return false;
                }

                //langs
                string strLangs = br.ReadString();
                string[] langs = strLangs.Split(
                    new char[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries);

                int maxlang = langs.Length;

                // index stays 0, so only the first language's text is stored; the others are read
                // only to advance the stream.
                int index = 0;

                //strs
                int id = br.ReadInt32();

                for (int i = 0; i < id; i++)
                {
                    string strName = br.ReadString();

                    //str textList
                    string strText = null;

                    for (int j = 0; j < maxlang; j++)
                    {
                        if (j == index)
                        {
                            strText = br.ReadString();
                        }
                        else
                        {
                            br.ReadString();//skip the str
                        }
                    }
                
                    // Add throws on a duplicate name; the catch below then returns false with
                    // earlier entries kept.
                    strdic.Add(strName, strText);
                }
      
            }

        }
        catch (System.Exception)
        {
            // Also reached on truncated data, where BinaryReader throws EndOfStreamException.
            Debug.LogError("failed to parse strlib file" + strFileName);
            return false;
        }

        return true;
    }
}
