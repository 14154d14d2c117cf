/*
 * Defines the data for sprite cells and a component that turns them into one mesh, with one
 * submesh and one material per cell. A GB_Goblin_Info holds the cells in submesh order. Each cell
 * is a normal quad of 4 vertices or a nine-grid of 16, and its first animation frame supplies the
 * texture and colour. Goblin.Create loads textures and materials, then builds vertices, UVs and
 * triangles in cell order, keeping the total vertex count in vCnt. The setters edit cell data and
 * either change materials at once or set flags that Update consumes to rebuild vertices or UVs,
 * and Update also runs an alpha fade-in. The static factories copy or build the info, create a
 * child GameObject and call Create, while texture ids come from GB_Res and are released on change
 * or destroy.
 */
using UnityEngine;
using System;

/// <summary>
/// One frame of a cell: a texture name, the id for that texture once loaded, and a tint colour.
/// Being a struct, it is copied on assignment, so edits to a local copy must be written back into
/// the array, as Goblin.SetCellTexture does.
/// </summary>
public struct GB_CELL_ANIM_FRAME{
	public int FrameId;
	public string TexName;
	/// <summary>
	/// Stays -1 until SetMetrials loads the texture; SetCellTexture sets it to 0 when the texture
	/// is cleared, and the setters release only positive ids.
	/// </summary>
	public int texId;
	public Color Col;
	
	/// <summary>
	/// Shorthand for a white frame with FrameId -1.
	/// </summary>
	public GB_CELL_ANIM_FRAME(string texName) : this(-1,texName,Color.white){
	}
	
	public GB_CELL_ANIM_FRAME(int frameId,string texName,Color col){
		this.FrameId = frameId;
		this.TexName = texName;
		this.texId = -1;
		this.Col = col;
	}
	
	public GB_CELL_ANIM_FRAME(GB_CELL_ANIM_FRAME s)
	{
		this.FrameId = s.FrameId;
		this.TexName = s.TexName;
		this.texId = s.texId;
		this.Col = s.Col;
	}
}

/// <summary>
/// Geometry and texture mapping of one cell; in Goblin each cell becomes one submesh with its own
/// material.
/// </summary>
public struct GB_CELL_INFO{
	public GBE_DrawType DrawType;
	public GB_CELL_ANIM_FRAME[] AnimFrames;
	/// <summary>
	/// Used only by NineGrid cells: NG_TL is the left and top border size in texture pixels, and
	/// NG_BR is the inner bottom-right corner measured from the image's top-left, so the right
	/// border is the texture width minus NG_BR.x.
	/// </summary>
	public Vector2 NG_TL;
	public Vector2 NG_BR;
	/// <summary>
	/// SizeRect is in pixel units and is scaled by Goblin.kPixelToWorld into mesh space, with its
	/// yMax becoming the upper edge; UVRect is in texture pixels counted from the texture's
	/// top-left.
	/// </summary>
	public Rect SizeRect;
	public Rect UVRect;
	
	public GB_CELL_INFO(string texName) : this(texName,default(Rect))
	{
	}
	
	public GB_CELL_INFO(string texName,Rect sizeRect) : this(texName,sizeRect,new Rect(-1,-1,0,0))
	{
	}
	
	public GB_CELL_INFO(string texName, Rect sizeRect,Rect uvRect) : this(GBE_DrawType.Normal,Vector2.zero,Vector2.zero,sizeRect,uvRect,new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(texName)})
	{
	}
	
	/// <summary>
	/// The frame array is stored as passed, so it is shared with the caller.
	/// </summary>
	public GB_CELL_INFO(GBE_DrawType drawType,Vector2 ng_TL,Vector2 ng_BR,Rect sizeRect,Rect uvRect,params GB_CELL_ANIM_FRAME[] anim)
	{
		this.DrawType = drawType;
		this.NG_TL = ng_TL;
		this.NG_BR = ng_BR;
		this.SizeRect = sizeRect;
		this.AnimFrames = anim;
		this.UVRect = uvRect;
	}
	
	/// <summary>
	/// Deep copy: the frames go into a new array, so edits made through the copy leave the source's
	/// frames alone. s.AnimFrames must be non-null.
	/// </summary>
	public GB_CELL_INFO(GB_CELL_INFO s)
	{
		this.DrawType = s.DrawType;
		this.NG_TL = s.NG_TL;
		this.NG_BR = s.NG_BR;
		this.SizeRect = s.SizeRect;
		this.UVRect = s.UVRect;
		
		int num = s.AnimFrames.Length;
		AnimFrames = new GB_CELL_ANIM_FRAME[num];
		for(int i = 0; i < num; ++ i){
			AnimFrames[i] = new GB_CELL_ANIM_FRAME(s.AnimFrames[i]);
		}
	}
}

/// <summary>
/// Full description of a Goblin, holding its cells in submesh and material order.
/// </summary>
public class GB_Goblin_Info
{
	public float FrameRate;
	public GB_CELL_INFO[] Cells;
	
	/// <summary>
	/// The cells array is kept as passed, not copied.
	/// </summary>
	public GB_Goblin_Info(float frameRate,params GB_CELL_INFO[] cells)
	{
		FrameRate = frameRate;
		Cells = cells;
	}
	
	/// <summary>
	/// Copies every cell through GB_CELL_INFO's copy constructor. The static Goblin factories rely
	/// on this so that a component's later edits do not reach the caller's info.
	/// </summary>
	public GB_Goblin_Info(GB_Goblin_Info s)
	{
		FrameRate = s.FrameRate;
		int num = s.Cells.Length;
		Cells = new GB_CELL_INFO[num];
		
		for(int i = 0; i < num; ++ i){
			Cells[i] = new GB_CELL_INFO(s.Cells[i]);
		}
	}
	
	/// <summary>
	/// Changes only the name of frame 0 in the data; no texture is loaded here.
	/// </summary>
	public void SetCellTexture(string texture, int cellId = 0){
		Cells[cellId].AnimFrames[0].TexName = texture;
	}

	// The texture of the first cell's first frame names the layout.
	public string AssetPath
	{
		get { return Cells[0].AnimFrames[0].TexName; }
	}
}

/// <summary>
/// Goblin_Mesh.
/// </summary>
[RequireComponent(typeof (MeshRenderer))]
[RequireComponent (typeof (MeshFilter))]
public class Goblin : MonoBehaviour{
    /// <summary>
    /// Scale from SizeRect pixel units to mesh units; every vertex coordinate is multiplied by it.
    /// </summary>
    public const float kPixelToWorld = 0.20833333f;
	
	private GB_Goblin_Info m_gbInfo;
	private float m_curFrame = 0.0f;
	
	private Color		m_color;
	private Mesh        m_mesh;
    private MeshRenderer m_MeshRender;
    /// <summary>
    /// Mesh-space bounds gathered over all cells in SetMeshVertices. They start at zero and are
    /// only widened through Min and Max, so they always include the local origin.
    /// </summary>
    protected Vector3 topLeft;
    protected Vector3 bottomRight;

    public GB_Goblin_Info M_GBInfo
    {
        get { return m_gbInfo; }
    }    

    public Rect SizeRect
    {
        get { return m_gbInfo.Cells[0].SizeRect; }
    }

    public Vector3 TopLeftEdge
    {
        get { return topLeft; }
    }

    public Vector3 BottomRightEdge
    {
        get { return bottomRight; }
    }

    /// <summary>
    /// Reads and writes the enabled flag of the MeshRenderer, which is looked up on each access.
    /// </summary>
    public bool Visible
    {
        get { return GetComponent<MeshRenderer>().enabled; }
        set { GetComponent<MeshRenderer>().enabled = value; }
    }

    //如果图片是由多次出现到消失，或者是消失到边界的，那么需要渐隐效果的话，需要设置渐隐事件, 0秒表示没有渐隐的
    private Color[] fadeStartColor;
    /// <summary>
    /// fadeStartColor and fadeEndColor are indexed like Cells and materials: the end colour is the
    /// cell's first-frame colour, and the start colour is the same colour with alpha 0.
    /// </summary>
    private Color[] fadeEndColor;
    /// <summary>
    /// fadeInTime counts down in Update, and fadeInTimeTotal keeps the length it started with as
    /// the lerp divisor. The initial 0.5 makes a new Goblin fade in over half a second after
    /// Create.
    /// </summary>
    private float fadeInTime = 0.5f;
    private float fadeInTimeTotal = 0.5f;
    /// <summary>
    /// Total vertex count over all cells. Create sums it first so that SetMeshVertices and
    /// SetMeshUV can size their arrays, and each of them counts it back up to the same total.
    /// </summary>
    private int vCnt;
    /// <summary>
    /// Dirty flags set by SetCellSizeRect and SetCellUVRect; Update rebuilds once and clears them.
    /// </summary>
    private bool verReset;
    private bool uvReset;
    /// <summary>
    /// Restarts the fade from the transparent start colours. It needs SetMetrials to have run,
    /// because it reads m_MeshRender and both colour arrays. A value of zero or less applies the
    /// end colours at once, which also avoids dividing by a zero total.
    /// </summary>
    public void SetFadeInTime(float fadeTime)
    {
        fadeInTime = fadeTime;
        fadeInTimeTotal = fadeTime;

        Material[] materials = m_MeshRender.materials;
        for (int i = 0; i < materials.Length; ++i)
        {
            if (fadeInTime <= 0)
            {
                materials[i].color = fadeEndColor[i];
            }
            else
            {
                materials[i].color = Color.Lerp(fadeEndColor[i], fadeStartColor[i], fadeInTime / fadeInTimeTotal);
            }
        }
    }

    /// <summary>
    /// Returns early until Create has set up the renderer.
    /// </summary>
    protected void Update()
    {
        if (m_MeshRender == null)
        {
            return;
        }


        // The lerp factor fadeInTime / fadeInTimeTotal falls from 1 (start colour) to 0 (end
        // colour). With a total of 0.5 and 0.2 s elapsed, fadeInTime is 0.3 and the factor 0.6, so
        // alpha is 40% of the end alpha.
        if (fadeInTime > 0.0f)
        {
            Material[] materials = m_MeshRender.materials;

            fadeInTime -= Time.deltaTime;
            for (int i = 0; i < materials.Length; ++i)
            {
                if (fadeInTime <= 0)
                {
                    materials[i].color = fadeEndColor[i];
                }
                else
                {
                    materials[i].color = Color.Lerp(fadeEndColor[i], fadeStartColor[i], fadeInTime / fadeInTimeTotal);
                }
            }
        }

        // UVs are rebuilt before vertices. Both use vCnt as the array length, which holds because
        // each rebuild counts it back to the total.
        if(uvReset)
        {
            SetMeshUV();
            uvReset = false;
        }

        if(verReset)
        {
            SetMeshVertices();
            verReset = false;
        }
    }

    /// <summary>
    /// Loads a texture for every frame of every cell and gives each cell one material showing its
    /// first frame. Each material starts at alpha 0, so the Update fade brings it up to the frame
    /// colour. This must run before SetMeshVertices and SetMeshUV, which look up texture rects by
    /// the ids stored here.
    /// </summary>
    private void SetMetrials()
    {
        Material[] materials = new Material[m_gbInfo.Cells.Length];
        fadeStartColor = new Color[materials.Length];
        fadeEndColor = new Color[materials.Length];

        int num = 0;
        foreach (var v in m_gbInfo.Cells)
        {
            for(int i = 0; i < v.AnimFrames.Length; ++ i){
				// v is a copy of the cell, but AnimFrames is a shared array, so the texId written
				// here lands in m_gbInfo.
				v.AnimFrames[i].texId = GB_Res.Inst.CreateTexture(v.AnimFrames[i].TexName,true);
            }
            // Each cell gets its own material instance, so colour and texture can differ per
            // submesh.
            materials[num] = new Material(Shader.Find("Custom/Transparent"));
            materials[num].mainTexture = GB_Res.Inst.GetTextureById(v.AnimFrames[0].texId);
            Color c = v.AnimFrames[0].Col;
            fadeEndColor[num] = c;
            c.a = 0;
            materials[num].color = fadeStartColor[num] = c;
            ++num;
        }

        m_MeshRender = GetComponent<MeshRenderer>();
        m_MeshRender.castShadows = false;
        m_MeshRender.receiveShadows = false;
        // The material order follows Cells, matching the submesh index matId used in Create.
        m_MeshRender.materials = materials;
    }

    /// <summary>
    /// Writes 4 or 16 vertices per cell, in cell order. Y is flipped so that the row at
    /// SizeRect.yMax comes first, which makes row 0 the top edge.
    /// </summary>
    private void SetMeshVertices()
    {
        Vector3[] vertices = new Vector3[vCnt];
        vCnt = 0;
        GB_CELL_INFO cellInfo;
        GB_CELL_INFO[] all = m_gbInfo.Cells;
        for (int i = 0; i < all.Length; ++i)
        {
            cellInfo = all[i];
            Rect sizeInfo = cellInfo.SizeRect;
            // Texture size in pixels, used to keep the nine-grid borders at their texture size.
            Rect texRect = GB_Res.Inst.GetTextureRectById(cellInfo.AnimFrames[0].texId);

            if (cellInfo.DrawType == GBE_DrawType.NineGrid)
            {
                Vector2 ng_TL = cellInfo.NG_TL;
                Vector2 ng_BR = cellInfo.NG_BR;

                // Example: SizeRect (0,0,100,50), a 64x64 texture, NG_TL (16,16) and NG_BR (48,48)
                // give inner x lines at 16 and 100-(64-48)=84 and inner y lines at 50-16=34 and
                // 0+(64-48)=16, before scaling. The corners keep their pixel size and only the
                // middle stretches.
                ng_TL.x = (sizeInfo.xMin + ng_TL.x) * kPixelToWorld;
                ng_TL.y = (sizeInfo.yMax - ng_TL.y) * kPixelToWorld;

                ng_BR.x = (sizeInfo.xMax - (texRect.width - ng_BR.x)) * kPixelToWorld;
                ng_BR.y = (sizeInfo.yMin + (texRect.height - ng_BR.y)) * kPixelToWorld;

                // Setting xMin keeps xMax, so the order of these assignments matters. yMin and
                // yMax are then swapped, which leaves a negative height for a rect that had a
                // positive one.
                sizeInfo.xMin = sizeInfo.xMin * kPixelToWorld;
                sizeInfo.xMax = sizeInfo.xMax * kPixelToWorld;
                sizeInfo.yMin = cellInfo.SizeRect.yMax * kPixelToWorld;
                sizeInfo.yMax = cellInfo.SizeRect.yMin * kPixelToWorld;

                // A 4x4 grid, row-major from the top, with index = row*4 + column; Create's
                // triangle list and SetMeshUV use the same layout.
                vertices[vCnt] = new Vector3(sizeInfo.xMin, sizeInfo.yMin);
                vertices[(vCnt + 1)] = new Vector3(ng_TL.x, sizeInfo.yMin);
                vertices[(vCnt + 2)] = new Vector3(ng_BR.x, sizeInfo.yMin);
                vertices[(vCnt + 3)] = new Vector3(sizeInfo.xMax, sizeInfo.yMin);

                vertices[(vCnt + 4)] = new Vector3(sizeInfo.xMin, ng_TL.y);
                vertices[(vCnt + 5)] = new Vector3(ng_TL.x, ng_TL.y);
                vertices[(vCnt + 6)] = new Vector3(ng_BR.x, ng_TL.y);
                vertices[(vCnt + 7)] = new Vector3(sizeInfo.xMax, ng_TL.y);

                vertices[(vCnt + 8)] = new Vector3(sizeInfo.xMin, ng_BR.y);
                vertices[(vCnt + 9)] = new Vector3(ng_TL.x, ng_BR.y);
                vertices[(vCnt + 10)] = new Vector3(ng_BR.x, ng_BR.y);
                vertices[(vCnt + 11)] = new Vector3(sizeInfo.xMax, ng_BR.y);

                vertices[(vCnt + 12)] = new Vector3(sizeInfo.xMin, sizeInfo.yMax);
                vertices[(vCnt + 13)] = new Vector3(ng_TL.x, sizeInfo.yMax);
                vertices[(vCnt + 14)] = new Vector3(ng_BR.x, sizeInfo.yMax);
                vertices[(vCnt + 15)] = new Vector3(sizeInfo.xMax, sizeInfo.yMax);

                vCnt += 16;
            }
            else
            {
                sizeInfo.xMin = sizeInfo.xMin * kPixelToWorld;
                sizeInfo.xMax = sizeInfo.xMax * kPixelToWorld;
                sizeInfo.yMin = cellInfo.SizeRect.yMax * kPixelToWorld;
                sizeInfo.yMax = cellInfo.SizeRect.yMin * kPixelToWorld;


                // Quad order is 0 top-left, 1 bottom-left, 2 top-right, 3 bottom-right; Create's
                // triangles 0,2,1 and 2,3,1 depend on it.
                vertices[vCnt] = new Vector3(sizeInfo.xMin, sizeInfo.yMin);
                vertices[vCnt + 2] = new Vector3(sizeInfo.xMax, sizeInfo.yMin);
                vertices[vCnt + 1] = new Vector3(sizeInfo.xMin, sizeInfo.yMax);
                vertices[vCnt + 3] = new Vector3(sizeInfo.xMax, sizeInfo.yMax);

                vCnt += 4;
            }
            

            // The signs of width and height decide which edge is left or top. After the y swap an
            // ordinary cell has a negative height, so the else branch below uses yMin, which now
            // holds the top edge.
            if (sizeInfo.width > 0)
            {
                topLeft.x = Mathf.Min(topLeft.x, sizeInfo.xMin);
                bottomRight.x = Mathf.Max(bottomRight.x, sizeInfo.xMax);
            }
            else
            {
                topLeft.x = Mathf.Min(topLeft.x, sizeInfo.xMax);
                bottomRight.x = Mathf.Max(bottomRight.x, sizeInfo.xMin);
            }

            if (sizeInfo.height > 0)
            {
                topLeft.y = Mathf.Max(topLeft.y, sizeInfo.yMax);
                bottomRight.y = Mathf.Min(bottomRight.y, sizeInfo.yMin);
            }
            else
            {
                topLeft.y = Mathf.Max(topLeft.y, sizeInfo.yMin);
                bottomRight.y = Mathf.Min(bottomRight.y, sizeInfo.yMax);
            }
        }

        // MeshFilter.mesh returns this renderer's own mesh instance, which OnDestroy destroys.
        m_mesh = GetComponent<MeshFilter>().mesh;
        m_mesh.vertices = vertices;
    }

    /// <summary>
    /// Writes UVs in the same per-cell order and count as SetMeshVertices. V is 1 minus the pixel
    /// row over the texture height, because UVRect rows count down from the top.
    /// </summary>
    private void SetMeshUV()
    {
        Vector2[] uv = new Vector2[vCnt];
        vCnt = 0;
        GB_CELL_INFO cellInfo;
        GB_CELL_INFO[] all = m_gbInfo.Cells;
        for (int i = 0; i < all.Length; ++i)
        {
            cellInfo = all[i];
            Rect size = cellInfo.UVRect;
            Rect texRect = GB_Res.Inst.GetTextureRectById(cellInfo.AnimFrames[0].texId);
            if (cellInfo.DrawType == GBE_DrawType.NineGrid)
            {

                // The inner grid lines are offset from UVRect's top-left by the NG values. With
                // UVRect at (0,0) and a 64-pixel texture, NG_TL.x 16 gives u 0.25 and NG_BR.x 48
                // gives u 0.75.
                var tl = new Vector2((size.xMin + cellInfo.NG_TL.x) / texRect.width, 1 - (size.yMin + cellInfo.NG_TL.y) / texRect.height);
                var br = new Vector2((size.xMin + cellInfo.NG_BR.x) / texRect.width, 1 - (size.yMin + cellInfo.NG_BR.y) / texRect.height);

                size.xMin = size.xMin / texRect.width;
                size.xMax = size.xMax / texRect.width;
                size.yMin = (1 - cellInfo.UVRect.yMin / texRect.height);
                size.yMax = (1 - cellInfo.UVRect.yMax / texRect.height);

                uv[vCnt] = new Vector2(size.xMin, size.yMin);
                uv[vCnt + 1] = new Vector2(tl.x, size.yMin);
                uv[vCnt + 2] = new Vector2(br.x, size.yMin);
                uv[vCnt + 3] = new Vector2(size.xMax, size.yMin);

                uv[vCnt + 4] = new Vector2(size.xMin, tl.y);
                uv[vCnt + 5] = new Vector2(tl.x, tl.y);
                uv[vCnt + 6] = new Vector2(br.x, tl.y);
                uv[vCnt + 7] = new Vector2(size.xMax, tl.y);

                uv[vCnt + 8] = new Vector2(size.xMin, br.y);
                uv[vCnt + 9] = new Vector2(tl.x, br.y);
                uv[vCnt + 10] = new Vector2(br.x, br.y);
                uv[vCnt + 11] = new Vector2(size.xMax, br.y);

                uv[vCnt + 12] = new Vector2(size.xMin, size.yMax);
                uv[vCnt + 13] = new Vector2(tl.x, size.yMax);
                uv[vCnt + 14] = new Vector2(br.x, size.yMax);
                uv[vCnt + 15] = new Vector2(size.xMax, size.yMax);
                vCnt += 16;
            }
            else
            {
                // Normal cells map their pixel edges with a half-pixel offset over size+1. For a
                // 64-pixel texture, edges 0 and 64 become 0.5/65 ≈ 0.0077 and 64.5/65 ≈ 0.992, so
                // the quad samples slightly inside the outer edge.
                size.xMin = (size.xMin + 0.5f) / (texRect.width + 1);
                size.xMax = (size.xMax + 0.5f) / (texRect.width + 1);
                size.yMin = (texRect.height - cellInfo.UVRect.yMin + 0.5f) / (texRect.height + 1);
                size.yMax = (texRect.height - cellInfo.UVRect.yMax + 0.5f) / (texRect.height + 1);
                
                uv[vCnt] = new Vector2(size.xMin, size.yMin);
                uv[vCnt + 2] = new Vector2(size.xMax, size.yMin);
                uv[vCnt + 1] = new Vector2(size.xMin, size.yMax);
                uv[vCnt + 3] = new Vector2(size.xMax, size.yMax);

                vCnt += 4;
            }
        }

        m_mesh = GetComponent<MeshFilter>().mesh;
        m_mesh.uv = uv;
    }
    
	/// <summary>
	/// Builds the whole mesh from info and keeps info itself, not a copy. The steps run in order:
	/// count vertices, set up materials (which load the texture ids), write vertices and UVs, and
	/// finally set one triangle list per cell as its own submesh.
	/// </summary>
	public void Create(GB_Goblin_Info info)
	{
		m_gbInfo = info;

        //计算tri的数量，设置uv
        int[] triangles;

        // vCnt is added to here, not reset, so it must be zero on entry for the array sizes to
        // match.
        foreach (var v in info.Cells)
        {
            if (v.DrawType == GBE_DrawType.NineGrid)
            {
                vCnt += 16;
            }
            else
            {
                vCnt += 4;
            }
        }

        //Mesh
        SetMetrials();
        SetMeshVertices();
        SetMeshUV();

        // Restart the running offset so that each submesh's indices point at its own cell's
        // vertices.
        int matId = 0; vCnt = 0;
        m_mesh.subMeshCount = info.Cells.Length;
        foreach (var v in info.Cells )
        {
            if (v.DrawType == GBE_DrawType.NineGrid)
            {
                // Nine grid squares with two triangles each. For the square at row r and column c,
                // with v = vCnt + 4r + c, the triangles are v, v+1, v+4 and v+4, v+1, v+5.
                triangles = new int[]
                {
                vCnt,vCnt + 1,vCnt + 4, vCnt + 4, vCnt + 1, vCnt + 5,
                vCnt + 1,vCnt + 2,vCnt + 5,vCnt + 5,vCnt + 2, vCnt + 6,
                vCnt + 2,vCnt + 3,vCnt + 6,vCnt + 6,vCnt + 3, vCnt + 7,
                vCnt + 4,vCnt + 5,vCnt + 8,vCnt + 8,vCnt + 5,vCnt + 9,
                vCnt + 5,vCnt + 6,vCnt + 9,vCnt + 9,vCnt + 6,vCnt + 10,
                vCnt + 6,vCnt + 7,vCnt + 10,vCnt + 10,vCnt + 7, vCnt + 11,
                vCnt + 8,vCnt + 9,vCnt + 12,vCnt + 12,vCnt + 9,vCnt + 13,
                vCnt + 9,vCnt + 10,vCnt + 13,vCnt + 13, vCnt + 10,vCnt + 14,
                vCnt + 10,vCnt + 11,vCnt + 14,vCnt + 14,vCnt + 11,vCnt + 15
                };

                m_mesh.SetTriangles(triangles, matId);
                vCnt += 16;
            }
            else
            {
                triangles = new int[] { vCnt, vCnt + 2, vCnt + 1, 
                vCnt + 2,vCnt + 3,vCnt + 1   };

                vCnt += 4;
                m_mesh.SetTriangles(triangles, matId);
            }
            ++matId;
        }

        GetComponent<MeshFilter>().mesh = m_mesh;
	}

    /// <summary>
    /// Replaces the data without rebuilding anything. Later setters and Update work on the new
    /// info, so its cell layout must match the existing mesh and materials.
    /// </summary>
    public void SetGB_Goblin_Info(GB_Goblin_Info info)
    {
        m_gbInfo = info;
    }
    
    /// <summary>
    /// Stores the colour both in the frame and as the fade target. During a fade only the target
    /// changes and Update applies it; otherwise the material is set at once.
    /// </summary>
    public void SetCellColor(Color col,int cellId = 0,int frameId = 0)
    {
        m_gbInfo.Cells[cellId].AnimFrames[frameId].Col = fadeEndColor[cellId] = col;
        if (fadeInTime <= 0)
        {
            m_MeshRender.materials[cellId].color = col;
        }
    }

    /// <summary>
    /// The vertex rebuild waits for the next Update, so several size changes in one frame cause a
    /// single rebuild.
    /// </summary>
    public void SetCellSizeRect(Rect dstRect,int cellId = 0)
    {
        m_gbInfo.Cells[cellId].SizeRect = dstRect;
        verReset = true;
    }

    /// <summary>
    /// The verReset parameter hides the field, which is reached through this. When it is true, the
    /// cell's SizeRect is scaled by new over old UV size and keeps its x and y: an old UV width of
    /// 64, a new one of 32 and a size width of 100 give 50. The old UV width and height must be
    /// non-zero.
    /// </summary>
    public void SetCellUVRect(Rect srcRect,int cellId = 0,bool verReset = false)
    {
        Rect oldSrcRect = m_gbInfo.Cells[cellId].UVRect;
        m_gbInfo.Cells[cellId].UVRect = srcRect;
        uvReset = true;

        if(verReset)
        {
            Rect sizeRect = m_gbInfo.Cells[cellId].SizeRect;
            sizeRect.width = srcRect.width / oldSrcRect.width * sizeRect.width;
            sizeRect.height = srcRect.height / oldSrcRect.height * sizeRect.height;

            m_gbInfo.Cells[cellId].SizeRect = sizeRect;
            this.verReset = true;
        }
    }

    /// <summary>
    /// Swaps the texture of one frame. frame is a struct copy, so each branch writes it back into
    /// AnimFrames. Null clears the material texture and releases the old id. A new name releases
    /// the old id, loads the new one and restarts a 0.5 s fade. The same name only reassigns the
    /// material texture.
    /// </summary>
    public void SetCellTexture(string texName, int cellId = 0, int frameId = 0)
    {
        GB_CELL_ANIM_FRAME frame = m_gbInfo.Cells[cellId].AnimFrames[frameId];
        if (texName == null)
        {
            m_MeshRender.materials[cellId].mainTexture = null;
            frame.TexName = null;
            if (frame.texId > 0)
            {
                GB_Res.Inst.ReleaseTexture(frame.texId);
            }
            frame.texId = 0;
            m_gbInfo.Cells[cellId].AnimFrames[frameId] = frame;
            return;
        }
		else if(!texName.Equals(frame.TexName)){
			if(frame.texId > 0){
				GB_Res.Inst.ReleaseTexture(frame.texId);
			}
			
			frame.texId = GB_Res.Inst.CreateTexture(texName,true);
			frame.TexName = texName;
			m_gbInfo.Cells[cellId].AnimFrames[frameId] = frame;

			//设置渐隐
			SetFadeInTime(0.5f);	
		}
        m_MeshRender.materials[cellId].mainTexture = GB_Res.Inst.GetTextureById(frame.texId);
    }

    /// <summary>
    /// Returns early when no info with cells was ever assigned. Otherwise it releases the texture
    /// id of every frame of every cell, then destroys the mesh instance.
    /// </summary>
    void OnDestroy()
    {
        if (m_gbInfo == null || m_gbInfo.Cells == null)
        {
            return;
        }

        foreach (var v in m_gbInfo.Cells)
        {
            for (int i = 0; i < v.AnimFrames.Length; ++i)
            {
                GB_Res.Inst.ReleaseTexture(v.AnimFrames[i].texId);
            }
        }

        Mesh.Destroy(m_mesh , 0.0f);
    }

	/// <summary>
	/// Create the specified parent, name, pos and info.
	/// </summary>
    public static Goblin Create(Transform parent , string name, Vector3 pos, GB_Goblin_Info info)
    {
		// Child object with identity rotation and unit scale, placed at pos in the parent's space.
		GameObject obj = new GameObject( name);
		obj.transform.parent = parent;
		obj.transform.localPosition = pos;
		obj.transform.localRotation = Quaternion.identity;
		obj.transform.localScale =  Vector3.one;

		Goblin goblin = obj.AddComponent<Goblin>();
		
		// Copies info before building, so the new component's edits stay off the caller's object.
		GB_Goblin_Info tGBInfo = new GB_Goblin_Info(info);
		goblin.Create(tGBInfo);
		return goblin;
	}

    /// <summary>
    /// Loads the texture only to read its size, so the cell's UVRect covers the whole texture while
    /// dstRect gives the size. Create loads its own id through SetMetrials, and this temporary id
    /// is released afterwards when it is positive.
    /// </summary>
    public static Goblin CreateSimple(Transform parent, Vector3 pos, Rect dstRect,string texName)
    {
        int texId = GB_Res.Inst.CreateTexture(texName, true);
        Rect srcRect = GB_Res.Inst.GetTextureRectById(texId);
        GB_Goblin_Info goblinInfo = new GB_Goblin_Info(0.0f, new GB_CELL_INFO[] { new GB_CELL_INFO(GBE_DrawType.Normal, 
            new Vector2(0, 0), new Vector2(0, 0), dstRect, new Rect(0,0,srcRect.width,srcRect.height),
			new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,texName,new Color(1.0f,1.0f,1.0f,1.0f))})
        });

        GameObject obj = new GameObject(texName);
        obj.transform.parent = parent;
        obj.transform.localPosition = pos;
        obj.transform.localRotation = Quaternion.identity;
        obj.transform.localScale = Vector3.one;

        Goblin goblin = obj.AddComponent<Goblin>();
        goblin.Create(goblinInfo);

        if(texId > 0)
        {
            GB_Res.Inst.ReleaseTexture(texId);
        }
        return goblin;
    }

    /// <summary>
    /// Only the first cell's SizeRect is replaced. With an anchor, only sizeRect's width and height
    /// matter, and CalculateRect places them.
    /// </summary>
    public static Goblin CreateSimple(Transform parent, GB_Goblin_Info info,Rect sizeRect,string dbgName,GBE_Anchor? anchor = null)
    {
        GameObject obj = new GameObject(dbgName);
        obj.transform.parent = parent;
        obj.transform.localPosition = Vector3.zero;
        obj.transform.localRotation = Quaternion.identity;
        obj.transform.localScale = Vector3.one;

        Goblin goblin = obj.AddComponent<Goblin>();

        GB_Goblin_Info tGBInfo = new GB_Goblin_Info(info);
        if (anchor != null)
        {
            tGBInfo.Cells[0].SizeRect = CalculateRect(anchor.Value, sizeRect);
        }
        else
        {
            tGBInfo.Cells[0].SizeRect = sizeRect;
        }

        goblin.Create(tGBInfo);
        return goblin;
    }

	
	/// <summary>
	/// Creates only the child object and the component, with no mesh, so Create(info) must be
	/// called on the result before any setter is used.
	/// </summary>
	public static Goblin Create(Transform parent, Vector3 localWordPos, GB_Goblin_Info info,string name,Rect? srcRect = null){
		GameObject obj = new GameObject( name);
		obj.transform.parent = parent;
		obj.transform.localPosition = new Vector3(0 , 0, 0);
		obj.transform.localRotation = Quaternion.identity;
		obj.transform.localScale =  Vector3.one;
		
		Goblin goblin = obj.AddComponent<Goblin>();
		return goblin;
	}

    //判断相交矩形，并剪切
    public static Rect? HasUnion(Rect srcRect,Rect dstRect)
    {
        // Tests corner points of srcRect against dstRect and clamps the width and height to what
        // fits. Example: src (10,20,50,30) and dst (0,0,40,40) contain (10,20), giving
        // (10,20,30,20). Returns null when none of the tested points lies inside.
        if(dstRect.Contains(new Vector2(srcRect.x,srcRect.y)))
        {
            return new Rect(srcRect.x,srcRect.y,Mathf.Min(dstRect.xMax - srcRect.x,srcRect.width),Mathf.Min(srcRect.y - dstRect.yMin,srcRect.height));
        }

        if(dstRect.Contains(new Vector2(srcRect.x,srcRect.yMin)))
        {
            float Ymax = Mathf.Min(srcRect.y,dstRect.y);
            return new Rect(srcRect.x,Ymax,Mathf.Min(dstRect.xMax - srcRect.x,srcRect.width),Mathf.Min(Ymax - srcRect.yMin,srcRect.height));
        }

        if(dstRect.Contains(new Vector2(srcRect.xMax,srcRect.y)))
        {
            float Xmin = Mathf.Min(srcRect.x,dstRect.x);
            return new Rect(Xmin,srcRect.y,srcRect.xMax - Xmin,Mathf.Min(srcRect.y - dstRect.yMin,srcRect.height ));
        }
        return null;
    }

    /// <summary>
    /// Loads the first-frame texture of the cell to read its rect, then releases the id when it is
    /// positive.
    /// </summary>
    public static void ClipInGoblinNormal(GB_CELL_INFO cellInfo, Rect srcRect)
    {
        int texId = GB_Res.Inst.CreateTexture(cellInfo.AnimFrames[0].TexName, true);
        Rect texRect = GB_Res.Inst.GetTextureRectById(texId);
        if (texId > 0)
        {
            GB_Res.Inst.ReleaseTexture(texId);
        }
    }

    /// <summary>
    /// Clamps the requested region into the texture; a null srcRect uses the whole texture rect.
    /// With a 64x64 texture, srcRect (-4,10,80,60) becomes (0,10,64,54).
    /// </summary>
    public static Goblin CreateSimple(Transform parent,Vector3 localWordPos,string texName,Rect? srcRect = null ,GBE_Anchor anchor = GBE_Anchor.MiddleCenter)
    {
        GameObject obj = new GameObject(texName);
        obj.transform.parent = parent;
        obj.transform.localPosition = localWordPos;
        obj.transform.localRotation = Quaternion.identity;
        obj.transform.localScale = Vector3.one;

        Goblin goblin = obj.AddComponent<Goblin>();

        int texId = GB_Res.Inst.CreateTexture(texName, true);
        Rect texRect = GB_Res.Inst.GetTextureRectById(texId);

        Rect resRect = texRect;
        if(srcRect != null)
        {
            resRect = srcRect.Value;
        }

        if(resRect.x < 0)
        {
            resRect.x = 0;
        }

        if (resRect.y < 0)
        {
            resRect.y = 0;
        }

        if (resRect.width + resRect.x > texRect.width)
        {
            resRect.width = texRect.width - resRect.x;
        }

        if(resRect.height + resRect.y > texRect.height)
        {
            resRect.height = texRect.height - resRect.y;
        }

        // The clamped region becomes the UVRect, and its size placed by the anchor becomes the
        // SizeRect.
        GB_Goblin_Info goblinInfo = new GB_Goblin_Info(0.0f, new GB_CELL_INFO[] { new GB_CELL_INFO(GBE_DrawType.Normal, 
            new Vector2(0, 0), new Vector2(0, 0), CalculateRect(anchor,resRect), resRect,
			new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(0,texName,new Color(1.0f,1.0f,1.0f,1.0f))})
        });
        goblin.Create(goblinInfo);
        if (texId > 0)
        {
            GB_Res.Inst.ReleaseTexture(texId);
        }
        return goblin;
    }

    /// <summary>
    /// Places a rect of sizeRect's size around the origin, ignoring its x and y except in the
    /// default branch. Because yMax is the top edge, the Top anchors span y from -height to 0.
    /// Example: MiddleCenter with 64x54 gives (-32,-27,64,54). Anchors not listed return sizeRect
    /// unchanged.
    /// </summary>
    private static Rect CalculateRect(GBE_Anchor anchor,Rect sizeRect)
    {
        switch(anchor)
        {
            case GBE_Anchor.MiddleCenter:
                return new Rect(-sizeRect.width / 2, -sizeRect.height / 2, sizeRect.width, sizeRect.height);
            case GBE_Anchor.MiddleLeft:
                return new Rect(0, -sizeRect.height / 2, sizeRect.width, sizeRect.height);
            case GBE_Anchor.MiddleRight:
                return new Rect(- sizeRect.width, -sizeRect.height / 2, sizeRect.width, sizeRect.height);
            case GBE_Anchor.TopCenter:
                return new Rect(-sizeRect.width / 2, -sizeRect.height, sizeRect.width, sizeRect.height);
            case GBE_Anchor.TopLeft:
                return new Rect(0, -sizeRect.height, sizeRect.width, sizeRect.height);
            case GBE_Anchor.TopRight:
                return new Rect(- sizeRect.width, -sizeRect.height, sizeRect.width, sizeRect.height);
            default:
                return sizeRect;
        }
    }
	
	public void SetGray()
	{
        setShader("myShader/Gray");
	}
	
	public void SetCommon()
	{
        setShader(null);
	}

    /// <summary>
    /// A null name selects the default material shader. MeshRenderer.material is only the first
    /// material, so on a Goblin with several cells only cell 0's submesh changes.
    /// </summary>
    public void setShader(string shader)
    {
        if (shader == null)
        {
            shader = "Custom/Transparent";
        }
        GetComponent<MeshRenderer>().material.shader = Shader.Find(shader);
    }
}
