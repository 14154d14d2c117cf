using System;
using System.IO;
using UnityEngine;
using Xunit;

// Goblin, the in-house sprite system of 001_part, and GB_Res, its reference-counted texture cache,
// as the pages use them; the textures come from a temporary Resources folder.
[Collection("Engine")]
public class GoblinTests
{
    const float k = Goblin.kPixelToWorld;

    static void AssertRect(Rect expected, Rect actual)
    {
        Assert.Equal(expected.x, actual.x, 3);
        Assert.Equal(expected.y, actual.y, 3);
        Assert.Equal(expected.width, actual.width, 3);
        Assert.Equal(expected.height, actual.height, 3);
    }

    [Fact]
    public void GoblinFromTableHasItsCellsAndSizes()
    {
        // As ActivityItem makes its entry background: a tinted quad under a nine-grid frame.
        GameObject page = new GameObject("page");
        Goblin item = Goblin.Create(page.transform, "HuoDongItem", Vector3.zero, gbd_HuoDong.HuoDongItem);

        GB_CELL_INFO[] cells = item.M_GBInfo.Cells;
        Assert.Equal(2, cells.Length);
        Assert.Equal(GBE_DrawType.Normal, cells[0].DrawType);
        Assert.Equal(GBE_DrawType.NineGrid, cells[1].DrawType);
        AssertRect(new Rect(-309, -56, 619, 112), cells[0].SizeRect);
        AssertRect(new Rect(-311, -58, 623, 116), cells[1].SizeRect);
        Assert.Equal("comm/bg_Fang", gbd_HuoDong.HuoDongItem.AssetPath);

        // One quad and one 4x4 grid; the first vertex is the quad's top left, in world units.
        Mesh mesh = item.GetComponent<MeshFilter>().mesh;
        Assert.Equal(20, mesh.vertices.Length);
        Assert.Equal(2, mesh.subMeshCount);
        Assert.Equal(-309 * k, mesh.vertices[0].x, 3);
        Assert.Equal(56 * k, mesh.vertices[0].y, 3);
        // The nine-grid's inner columns keep the 26 / 27 pixel borders of the 54-pixel texture.
        Assert.Equal((-311 + 26) * k, mesh.vertices[5].x, 3);
        Assert.Equal((312 - (54 - 27)) * k, mesh.vertices[6].x, 3);
        Assert.Equal(-311 * k, item.TopLeftEdge.x, 3);
        Assert.Equal(58 * k, item.TopLeftEdge.y, 3);
        Assert.Equal(312 * k, item.BottomRightEdge.x, 3);
        Assert.Equal(-58 * k, item.BottomRightEdge.y, 3);

        // Each cell draws its own texture; the table itself keeps no texture reference.
        Material[] materials = item.GetComponent<MeshRenderer>().materials;
        Assert.Equal(8, materials[0].mainTexture.width);
        Assert.Equal(54, materials[1].mainTexture.width);
        Assert.Equal(-1, gbd_HuoDong.HuoDongItem.Cells[0].AnimFrames[0].texId);
    }

    [Fact]
    public void TappedTreasureGoblinRunsItsCallback()
    {
        // As PhotoListItemBaowu makes a treasure scrap: a params table, the treasure on cell 1, a button.
        GameObject obj = new GameObject("SuiPianObj");
        Goblin baowu = Goblin.Create(obj.transform, "TreasureBtn", Vector3.back, gbd_TiaoZhan.SuiPianObj);
        baowu.SetCellTexture("Treasure/longyin", gbd_TiaoZhan.CI_SuiPianObj_Treasure);
        int taps = 0;
        GoblinButton button = GoblinButton.Create(baowu, () => ++taps);

        Assert.Equal(128, baowu.GetComponent<MeshRenderer>().materials[1].mainTexture.width);
        AssertRect(new Rect(-60, -60, 120, 120), baowu.M_GBInfo.Cells[1].SizeRect);
        Assert.Equal(120 * k, button.GetComponent<BoxCollider>().size.x, 3);

        POINTER_INFO ptr = new POINTER_INFO();
        ptr.evt = POINTER_INFO.INPUT_EVENT.PRESS;
        button.OnInput(ptr);
        Assert.Equal(0, taps);
        ptr.evt = POINTER_INFO.INPUT_EVENT.TAP;
        button.OnInput(ptr);
        Assert.Equal(1, taps);
    }

    [Fact]
    public void SimpleGoblinIsPlacedByItsAnchor()
    {
        GameObject page = new GameObject("page");
        Rect Size(GBE_Anchor anchor)
        {
            return Goblin.CreateSimple(page.transform, Vector3.zero, "comm/SkillBG", null, anchor).SizeRect;
        }
        AssertRect(new Rect(-27, -27, 54, 54), Size(GBE_Anchor.MiddleCenter));
        AssertRect(new Rect(-27, -27, 54, 54), Size(GBE_Anchor.Middle_Center));
        AssertRect(new Rect(-27, -54, 54, 54), Size(GBE_Anchor.Up));
        AssertRect(new Rect(0, -27, 54, 54), Size(GBE_Anchor.Left_Center));
        AssertRect(new Rect(-54, -27, 54, 54), Size(GBE_Anchor.Right));
        // A pivot CalculateRect does not handle leaves the rect at the texture's corner.
        AssertRect(new Rect(0, 0, 54, 54), Size(GBE_Anchor.BottomCenter));
    }

    [Fact]
    public void TexturesAreSharedAndReleasedByCount()
    {
        // A texture of its own, in a Resources folder of its own, so that no page holds it.
        string root = Path.Combine(Path.GetTempPath(), "goblin_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(root);
        File.WriteAllText(Path.Combine(root, "art.txt"), "test/Square 54 54\n");
        string oldRoot = Resources.Root;
        Resources.Root = root;
        try
        {
            Assert.Equal(0, GB_Res.Inst.CreateTexture("BtnTexture/NoSuchLabel", false));
            Assert.Null(GB_Res.Inst.GetTextureById(0));
            AssertRect(new Rect(0, 0, 0, 0), GB_Res.Inst.GetTextureRectById(0));
            GB_Res.Inst.ReleaseTexture(0);
            GB_Res.Inst.ReleaseTexture(-1);

            int id = GB_Res.Inst.CreateTexture("test/Square", true);
            Assert.True(id > 0);
            Assert.Equal(id, GB_Res.Inst.CreateTexture("test/Square"));
            // Names are looked up without regard to case, as the code spells some in several ways.
            int otherSpelling = GB_Res.Inst.CreateTexture("Test/square");
            Assert.Same(GB_Res.Inst.GetTextureById(id), GB_Res.Inst.GetTextureById(otherSpelling));
            GB_Res.Inst.ReleaseTexture(otherSpelling);
            AssertRect(new Rect(0, 0, 54, 54), GB_Res.Inst.GetTextureRectById(id));
            Assert.Equal("test/Square", GB_Res.Inst.GetTextureNameById(id));

            // A Goblin holds its own reference and gives it back when destroyed.
            Goblin goblin = Goblin.CreateSimple(new GameObject("page").transform, Vector3.zero, "test/Square");
            Assert.Equal(id, goblin.M_GBInfo.Cells[0].AnimFrames[0].texId);
            UnityEngine.Object.DestroyImmediate(goblin.gameObject);

            GB_Res.Inst.ReleaseTexture(id);
            Assert.NotNull(GB_Res.Inst.GetTextureById(id));
            GB_Res.Inst.ReleaseTexture(id);
            Assert.Null(GB_Res.Inst.GetTextureById(id));
            Assert.Null(GB_Res.Inst.GetTextureNameById(id));
        }
        finally
        {
            Resources.Root = oldRoot;
            Directory.Delete(root, true);
        }
    }

    [Fact]
    public void ZlibHooksRoundTripAndRejectBadData()
    {
        byte[] src = System.Text.Encoding.UTF8.GetBytes("{\"0\":{\"msgType\":\"curReqResult\"}}");
        byte[] packed = new byte[0];
        int packedLen = 0;
        Assert.Equal(0, GB_Res.myZlibCompress(ref packed, ref packedLen, src, src.Length));
        byte[] unpacked = null;
        int unpackedLen = 0;
        Assert.Equal(0, GB_Res.myZlibUncompress(ref unpacked, ref unpackedLen, packed, packedLen));
        Assert.Equal(src, unpacked[..unpackedLen]);
        Assert.NotEqual(0, GB_Res.myZlibUncompress(ref unpacked, ref unpackedLen, src, src.Length));
    }

    [Fact]
    public void FontPluginIsNotReachedOnLinux()
    {
        // SNSCardApp makes the font in Start and releases it in OnDestroy; the native etFontPlugin
        // exists only on the platforms etFont names.
        Assert.Equal(RuntimePlatform.LinuxPlayer, Application.platform);
        Assert.Null(etFont.CreateInst(new GameObject("App").transform));
        etFont.ReleaseInst();
        Assert.Null(etFont.Inst);
    }
}
