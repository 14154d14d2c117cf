// Stand-in for EZ GUI / SpriteManager 2 (the game's customised build): the sprite base classes
// SpriteRoot, AutoSpriteBase, PackedSprite and SimpleSprite, with the customised Start2 hook and
// virtual Update. No mesh is drawn; size, UVs, colour and visibility are kept on the component.
using System;
using UnityEngine;

public delegate string PathFromGUIDDelegate(string guid);
public delegate UnityEngine.Object AssetLoaderDelegate(string path, Type type);

public interface ISpriteMesh
{
    Material material { get; }
}

public abstract class SpriteRoot : MonoBehaviour, ISpriteMesh
{
    public float width;
    public float height;
    public bool pixelPerfect;
    public bool autoResize;
    public Color color = Color.white;
    protected bool m_started;
    protected bool m_hidden;
    protected Rect m_uvs = new Rect(0, 0, 1, 1);
    protected Vector2 m_pixelsPerUV = Vector2.one;
    protected Vector2 m_pixelDimensions;

    public ISpriteMesh spriteMesh { get { return this; } }

    public Material material
    {
        get { return GetComponent<MeshRenderer>().material; }
    }

    protected virtual void Awake()
    {
        Init();
    }

    // A sprite owns a MeshFilter and a MeshRenderer from its first frame.
    public virtual void Init()
    {
        if (GetComponent<MeshFilter>() == null)
            gameObject.AddComponent<MeshFilter>();
        if (GetComponent<MeshRenderer>() == null)
            gameObject.AddComponent<MeshRenderer>();
    }

    // Runs once, whether the engine or the game calls it first; Start2 does the work.
    public virtual void Start()
    {
        if (m_started)
            return;
        m_started = true;
        Start2();
    }

    public virtual void Start2()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnDestroy()
    {
    }

    public virtual void Clear()
    {
        m_uvs = new Rect(0, 0, 1, 1);
    }

    public void Delete()
    {
        // The stand-in builds no mesh, so deleting it only stops the sprite from showing.
        MeshRenderer meshRenderer = GetComponent<MeshRenderer>();
        if (meshRenderer != null)
            meshRenderer.enabled = false;
    }

    public virtual void Hide(bool tf)
    {
        m_hidden = tf;
        MeshRenderer meshRenderer = GetComponent<MeshRenderer>();
        if (meshRenderer != null)
            meshRenderer.enabled = !tf;
    }

    public virtual void SetColor(Color c)
    {
        color = c;
        MeshRenderer meshRenderer = GetComponent<MeshRenderer>();
        if (meshRenderer != null)
            meshRenderer.material.color = c;
    }

    public virtual void SetSize(float w, float h)
    {
        width = w;
        height = h;
    }

    public void SetUVs(Rect uv)
    {
        m_uvs = uv;
    }

    public void SetPixelToUV(int texWidth, int texHeight)
    {
        m_pixelsPerUV = new Vector2(texWidth, texHeight);
    }

    public void SetPixelToUV(Texture tex)
    {
        SetPixelToUV(tex.width, tex.height);
    }

    public void SetPixelDimensions(int x, int y)
    {
        m_pixelDimensions = new Vector2(x, y);
    }

    public void SetCamera()
    {
    }

    public abstract Vector2 GetDefaultPixelSize(PathFromGUIDDelegate guid2Path, AssetLoaderDelegate loader);
    public abstract int GetStateIndex(string stateName);
    public abstract void SetState(int index);
}

public abstract class AutoSpriteBase : SpriteRoot
{
    protected int m_stateIndex;
    protected string m_playingAnim;

    public override Vector2 GetDefaultPixelSize(PathFromGUIDDelegate guid2Path, AssetLoaderDelegate loader)
    {
        return m_pixelDimensions;
    }

    public override int GetStateIndex(string stateName)
    {
        return -1;
    }

    public override void SetState(int index)
    {
        m_stateIndex = index;
    }

    public void PlayAnim(string name)
    {
        m_playingAnim = name;
    }

    public void StopAnim()
    {
        m_playingAnim = null;
    }
}

public class PackedSprite : AutoSpriteBase
{
}

public class SimpleSprite : SpriteRoot
{
    public override Vector2 GetDefaultPixelSize(PathFromGUIDDelegate guid2Path, AssetLoaderDelegate loader)
    {
        return m_pixelDimensions;
    }

    public override int GetStateIndex(string stateName)
    {
        return -1;
    }

    public override void SetState(int index)
    {
    }
}
