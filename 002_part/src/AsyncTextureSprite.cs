/*
 * Shows a texture fetched by id from GB_Res as a sprite mapped to a pixel sub-rectangle of that
 * texture, and can fade its material color toward a target. setDynamicTexture turns a path into an
 * id and passes it to SetTextureAndRect. That method releases the id held before, binds the new
 * texture, derives UVs and size from the source rectangle and refreshes the camera; SetRect later
 * remaps the same texture to another rectangle. Start2 installs the shader and starts a
 * half-second fade from transparent to opaque, which Update advances each frame, and OnDestroy
 * releases the held id.
 */
using System;
using UnityEngine;

public class AsyncTextureSprite : SpriteRoot {
    /// <summary>
    /// Id of the texture currently bound from GB_Res; 0 means none is held, so it is released only
    /// when positive.
    /// </summary>
    private int m_texId;
    private Rect srcTexRect;
    private Color fadeColor;
    private float fadeColorTime = 0;

    public AsyncTextureSprite() {
    }

	public Rect SrcTexRect
	{
		get	{
			return this.srcTexRect;
		}
    }

    protected override void Awake()
    {
        base.Awake();
        Init();
    }

    public override Vector2 GetDefaultPixelSize(PathFromGUIDDelegate guid2Path, AssetLoaderDelegate loader)
    {
        return Vector2.one;
    }
   
    public override int GetStateIndex(string stateName)
    {
        return -1;
    }

    public override void SetState(int index)
    {
        
    }

    public override void Start2()   {
        base.Start2();
        setShader(null);
        // Alpha drops to 0 at once, then the next call fades it to opaque over 0.5 seconds.
        setColor(new Color(1, 1 , 1, 0));
		setColor(new Color(1, 1 , 1, 1), 0.5f);
		pixelPerfect = false;
		autoResize = false;

    }

    public void setShader(String shader) {
        if (!m_started)
        {
            Start();
        }
        if(shader == null) {
            shader = "Custom/Transparent";
        }
        this.GetComponent<MeshRenderer>().material.shader = Shader.Find(shader);
    }

    public void setColor(Color col, float fadeTime = 0) {
        if (!m_started)
        {
            Start();
        }
        // A zero fadeTime applies the color immediately, and storing 0 in fadeColorTime also stops
        // any fade in progress.
        if (fadeTime == 0) {
            this.GetComponent<MeshRenderer>().material.color = col;
        } else {
            this.fadeColor = col;
        }
        this.fadeColorTime = fadeTime;
    }

    public void SetRect(Rect srcRect)
    {
        Rect rect = GB_Res.Inst.GetTextureRectById(m_texId);
        srcTexRect = srcRect;
        // Source rectangle y counts from the top and UV v from the bottom: for a 256x256 texture
        // and rect (64, 0, 128, 64), the UVs become (0.25, 0.75, 0.5, 0.25).
        base.SetUVs(new Rect(srcTexRect.x / rect.width , 1.0f - srcTexRect.height / rect.height - srcTexRect.y / rect.height, srcTexRect.width / rect.width, srcTexRect.height / rect.height));
        this.SetSize(srcTexRect.width / UIManager.ScreenPos2LocalPos, srcTexRect.height / UIManager.ScreenPos2LocalPos);
    }
    private void SetTextureAndRect(int texId, Rect? srcRect = null)
    {

        if (renderer == null)
        {
            Debug.LogError("SetTextureAndRect error!!");
            return;
        }

        // Rebinding the same id without a rectangle would change nothing, so it is skipped.
        if (!srcRect.HasValue && m_texId == texId)
        {
            return;
        }
        if (m_texId > 0)
        {
            GB_Res.Inst.ReleaseTexture(m_texId);
            m_texId = 0;
        }

        this.Clear();
        m_texId = texId;
        Texture2D texture = GB_Res.Inst.GetTextureById(m_texId);
        Rect rect = GB_Res.Inst.GetTextureRectById(m_texId);
        renderer.material.mainTexture = texture;
        if (srcRect.HasValue)
        {
            srcTexRect = srcRect.Value;
        }
        else
        {
            srcTexRect = rect;
        }
        base.SetPixelToUV((int)rect.width, (int)rect.height);
        base.SetUVs(new Rect(srcTexRect.x / rect.width, 1.0f - srcTexRect.height / rect.height - srcTexRect.y / rect.height, srcTexRect.width / rect.width, srcTexRect.height / rect.height));

        SetSize(srcTexRect.width / UIManager.ScreenPos2LocalPos, srcTexRect.height / UIManager.ScreenPos2LocalPos);
       
        SetCamera();
    }
    
    public void setDynamicTexture(string texPath, Rect? srcRect = null)
    {
		if(!srcRect.HasValue && m_texId > 0 && GB_Res.Inst.GetTextureNameById(m_texId).Equals(texPath)) {
			return;
		}
        // A null path leaves the id at 0, and SetTextureAndRect still releases the held texture
        // and rebinds.
        int texMd5 = 0;
        if (texPath != null)
        {
            texMd5 = GB_Res.Inst.CreateTexture(texPath);
            this.gameObject.name = texPath;
        }
		SetTextureAndRect(texMd5, srcRect);
    }

    public override void Update()
    {
        base.Update();
        if (fadeColorTime > 0) {
            float deltaTime = Mathf.Min(Time.deltaTime, fadeColorTime);
            Material mtl = this.GetComponent<MeshRenderer>().material;
            // Each frame moves the color by the share of remaining time used: with 0.5 s left and
            // a 0.1 s frame, it moves a fifth of the remaining gap. The last frame is clamped to
            // the time left, giving a factor of 1 that lands exactly on fadeColor.
            mtl.color = mtl.color + (fadeColor - mtl.color) * (deltaTime / fadeColorTime);
            fadeColorTime -= deltaTime;
        }
    }

    public override void OnDestroy()
    {
        if (m_texId > 0) {
            GB_Res.Inst.ReleaseTexture(m_texId);
        }
        base.OnDestroy();
    }

    
}
