/*
 * Shows a number string as one Goblin sprite per character, each using texture texPath + "/" +
 * that character. Sprites are spaced distance apart and aligned left, centre or right around the
 * origin. init must be called once before start, and SetNumber rebuilds the sprites only when the
 * string changes.
 */
using System.Collections.Generic;
using UnityEngine;

public class NumberSprite : MyPanelBase
{
    public enum Align
    {
        Left,
        Center,
        Right,
    };
    string oldNum;
    string texPath;
    int distance;
    Align align;

    Color mCol = Color.white;

    List<Goblin> numberList;


    public void init(string texPath, int distance, Align align)
    {
        MyDebug.Assert(!m_started && this.texPath == null, "Assert error!");

        this.texPath = texPath;
        this.distance = distance;
        this.align = align;

        numberList = new List<Goblin>();
    }

    public void SetNumber(string strNum)
    {
        if (oldNum != strNum)
        {
            //把上一次遗留下来的原子格
            for (int j = transform.childCount - 1; j >= 0; j--)
            {
                Destroy(transform.GetChild(j).gameObject);
            }
            numberList.Clear();

            // Span from the first to the last character: "123" with distance 32 gives 64, so
            // centred digits sit at -32, 0 and 32 before screenPos2WorldPos.
            float totalWidth = distance * (strNum.Length > 0 ? strNum.Length - 1 : 0);

            float posDeltaX = 0;

            if (align == Align.Center)
            {
                posDeltaX = -totalWidth / 2;
            }
            else if (align == Align.Right)
            {
                posDeltaX = -totalWidth;
            }

            for (int i = 0; i < strNum.Length; i++)
            {
                Goblin bl = Goblin.CreateSimple(transform, ComUICtrl.screenPos2WorldPos(new Vector3(posDeltaX + i * distance, 0, -1)), texPath + "/" + strNum[i]);
                if (!string.IsNullOrEmpty(oldNum))
                {
                    bl.SetCellColor(mCol);
                }

                numberList.Add(bl);
            }
        }
        oldNum = strNum;
    }

    public void SetNumColor(Color numColor)
    {
        mCol = numColor;
        foreach (var bl in numberList)
        {

            bl.SetCellColor(mCol);

        }
    }

    /// <summary>
    /// Only affects sprites that exist now; a later SetNumber with a new string creates sprites
    /// without it.
    /// </summary>
    public void SetFadeInTime(float fadeTime)
    {
        foreach (var bl in numberList)
        {
            bl.SetFadeInTime(fadeTime);

        }
    }
}
