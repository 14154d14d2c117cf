/*
 * Big card view that layers a frame over a picture, both as async texture sprites on this object.
 * Each Set...Info method only stores a deferred action that Start runs once, so the setter must be
 * called before Start; a later call just replaces the action, and Start does not run again.
 */
using UnityEngine;
using System;

public class cTheBigCard : MonoBehaviour
{
    //显示的图片
    private string cardShowPath = "Cards/";
    private string ZhengYingPath = "ZhengYing/";
    private string baoWuShowPath = "Treasure/";

    /// <summary>
    /// The last setter called wins: each Set...Info call overwrites this, and Start runs whichever
    /// action is stored.
    /// </summary>
    private System.Action initAction = null;
    private AsyncTextureSprite mCardTex = null;
    private AsyncTextureSprite mBianKuangTex = null;

    void Start()
    {
        if (initAction != null)
            initAction();
    }

    public void SetCardImageInfo(string Image,string zhenYing)
    {
        initAction = delegate() { 
            SetCardTexture(cardShowPath, Image);
            // Card picture from Cards/<Image> with a faction frame from ZhengYing/<zhenYing>.
            SetBianKuangTexture (zhenYing);
        };
    }

    public void SetFindObjImageInfo(string Image)
    {
        initAction = delegate() { 
            // Treasure picture from Treasure/<Image> with the fixed treasure frame.
            SetCardTexture(baoWuShowPath,Image);
            SetBianKuangTexture ();
        };
    }

    public void SetNPCImageInfo()
    {
        initAction = delegate()
        {
            // The NPC view uses the fixed image Cards/NPC and the same treasure frame as found
            // objects.
            SetCardTexture(cardShowPath, "NPC");
            SetBianKuangTexture();
        };
    }

    // 设置卡牌图片
    private void SetCardTexture(string path, string Image)
    {
        string resPath = path + Image;
        
        //判断是否存在读出来的资源，如果不存在就创建
        if (mCardTex == null)
        {
            mCardTex = ComUICtrl.CreateAsyncTextureSprite_ScreenPos(this.gameObject,new Vector3(0, 0,0), resPath);
        }
        else
        {
            //根据 TexturePath 来读取相关地址的资源并赋值给 Sprite 纹理
            mCardTex.setDynamicTexture(resPath);
        }
    }

    // 设置卡牌图片阵营
    private void SetBianKuangTexture(string zhenYing)
    {
        string resPath = ZhengYingPath + zhenYing;
        
        //判断是否存在读出来的资源，如果不存在就创建
        if (mBianKuangTex == null)
        {
            mBianKuangTex = ComUICtrl.CreateAsyncTextureSprite_ScreenPos(this.gameObject, new Vector3(0, 0), resPath);
        }
        else
        {
            //根据 TexturePath 来读取相关地址的资源并赋值给 Sprite 纹理
            mBianKuangTex.setDynamicTexture(resPath);
        }

    }


    // 设置宝物的边框
    private void SetBianKuangTexture()
    {
        // Fixed frame shared by the treasure and NPC views.
        string resPath = baoWuShowPath + "FindObjBianKuang";
        //判断是否存在读出来的资源，如果不存在就创建
        if (mBianKuangTex == null)
        {
            mBianKuangTex = ComUICtrl.CreateAsyncTextureSprite_ScreenPos(this.gameObject, new Vector3(0, 0), resPath);
        }
        else
        {
            //根据 TexturePath 来读取相关地址的资源并赋值给 Sprite 纹理
            mBianKuangTex.setDynamicTexture(resPath);
        }
    }
}
