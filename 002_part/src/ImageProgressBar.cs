/*
 * Progress bar made of an "_Empty" background sprite and a "_Full_<type>" fill in front of it; the
 * fill's width and x position follow ProgressValue. setTexture stores the names and starts the
 * control, and Start2 creates both sprites. ProgressValue may be set before or after that.
 */
using UnityEngine;

public class ImageProgressBar : UIListItemContainer
{
    /// <summary>
    /// 进度条状态
    /// </summary>
    public float ProgressValue
    {
        set
        {
            if (value < 0f)
                value = 0f;
            else if (value > 1f)
                value = 1f;

            progressValue = value;

            // Before Start2 the value is only stored; Start2 applies it by reassigning
            // ProgressValue.
            if (textureFull == null)
                return;

            Rect rect = textureEmpty.SrcTexRect;

            //修正坐标
            Vector3 vecTextureFull = textureFull.transform.localPosition;
            // The fill is cropped to value times the empty texture's width and moved by (value/2 -
            // 0.5) of that width. With width 200, value 0.5 gives a 100-wide rect at x
            // -50/ScreenPos2LocalPos, and value 1 gives the full width at x 0.
            vecTextureFull.x = (value / 2 - 0.5f) * rect.width / UIManager.ScreenPos2LocalPos;
            textureFull.transform.localPosition = vecTextureFull;

            //设置宽度
            textureFull.SetRect(new Rect(rect.x, rect.y, rect.width * value, rect.height));

        }
        get
        {
            return progressValue;
        }
    }


    string baseTexName;
    AsyncTextureSprite textureEmpty;
    AsyncTextureSprite textureFull;

    ProgressBarType progreassBaType;
    float progressValue;

    protected override void Awake()
    {
        base.Awake();
    }
    public void setColor(Color col)
    {
        MyDebug.Assert(textureEmpty != null && textureFull != null, "Assert error!");
        textureEmpty.setColor(col);
        textureFull.setColor(col);
    }
    public override void Start2()
    {
        base.Start2();
        DestroyImmediate(GetComponent<MeshRenderer>());

        MyDebug.Assert(baseTexName != null, "texture name is null!");
        gameObject.name = baseTexName;

        textureEmpty = ComUICtrl.CreateAsyncTextureSprite_ScreenPos(gameObject, Vector3.zero, baseTexName + "_Empty");
        // The ProgressBarType's enum name becomes the texture suffix.
        textureFull = ComUICtrl.CreateAsyncTextureSprite_ScreenPos(gameObject, Vector3.back * 1, baseTexName + "_Full_" + progreassBaType);

        ProgressValue = progressValue;

    }

    public void setTexture(string texPath, ProgressBarType progreassBaType)
    {
        MyDebug.Assert(!m_started && baseTexName == null, "Assert error!");
        this.progreassBaType = progreassBaType;
        baseTexName = texPath;
        if (!m_started)
        {
            Start();
        }
    }
}
