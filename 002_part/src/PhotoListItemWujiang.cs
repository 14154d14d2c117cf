/*
 * List proxy for a card-photo entry. CreateItem pairs the photo data with a view, building an
 * empty one only when imp is null. OnPrepareItem then fills that view with the photo and the
 * finish callback.
 */
using System;
using UnityEngine;
public class PhotoListItemWujiang : UIListObjectProxy
{
    PhotoInfo_m m_photoInfo;
    Action m_finishAct;

    public System.Action finishAct
    {
        set { m_finishAct = value; }
    }
    public static PhotoListItemWujiang CreateItem(PhotoInfo_m photoInfo, ref IUIListObject imp)
    {
        PhotoListItemWujiang item = new PhotoListItemWujiang();
		item.m_photoInfo = photoInfo;
        if (imp == null)
        {
            imp = PhotoListItemWujiangImp.CreateEmptyItem();
            imp.Index = -1;
        }
        item.SetImplement(imp);
        
        return item;
    }
	
	protected override void OnPrepareItem()
	{
		((PhotoListItemWujiangImp)m_UIListObjImp).ApplySetting(m_photoInfo, m_finishAct);
	}
}
