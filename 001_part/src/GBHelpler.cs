/*
 * Builds the shared nine-grid background cells: each id maps to fixed border sizes and a texture
 * name, using the caller's rect as size and the default UVRect.
 */
using UnityEngine;

public class GBHelpler
{
    public static GB_CELL_INFO CreateCommCell(GBE_ComCellId id, Rect rect)
    {
        switch(id)
        {
           case GBE_ComCellId.Cell_TextBG1:
               return new GB_CELL_INFO(GBE_DrawType.NineGrid, new Vector2(32, 33), new Vector2(33, 34),rect,new Rect(-1,-1,0,0),new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME("txtbg")});
           case GBE_ComCellId.Cell_TextBG2:
               return new GB_CELL_INFO(GBE_DrawType.NineGrid, new Vector2(16, 16), new Vector2(16, 16), rect, new Rect(-1, -1, 0, 0), new GB_CELL_ANIM_FRAME[] { new GB_CELL_ANIM_FRAME("txtbg2") });
           default:
               Debug.LogError("illegal GBE_ComCellId!");
               // The default cell has null AnimFrames, so copying it through GB_CELL_INFO's copy
               // constructor would throw.
               return new GB_CELL_INFO();
        }
    }

   
}
