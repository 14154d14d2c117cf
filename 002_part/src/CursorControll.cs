/*
 * Makes a text label blink an underscore cursor, driven by a frame counter.
 */
using UnityEngine;

public class CursorControll : MonoBehaviour{
    public SpriteText cursorInfo;

    private int countCursor;
    // Use this for initialization
    void Start()
    {
        countCursor = 0;

        cursorInfo.Text = "_";
    }

    void Update()
    {
        countCursor++;
        ControllCursor();
    }

    void ControllCursor()
    {
        // The underscore is visible only on frames where the count is a multiple of 20 (20, 40,
        // …). It is blank on the other nineteen.
        if(countCursor % 20 == 0)
        {
            cursorInfo.Text = "_";
        }
        else
        {
            cursorInfo.Text = string.Empty;
        }
    }
}
