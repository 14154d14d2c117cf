/*
 * Static factory for the game's UI widgets and a few related calculations. Most builders make an
 * object in one of three ways: they instantiate a prefab from Resources, take one from the two
 * static pools, or create a new GameObject and add a component to it. They then parent it under
 * the caller's object and reset its local position, rotation and scale. Composite builders such as
 * dialogs, input boxes, tips, titles and VIP markers are assembled from the basic ones, chiefly
 * CreatText, CreateImageButton and CreatBlackBg, which goes through CreateBg. The other helpers
 * convert coordinates through UIManager.ScreenPos2LocalPos, locate scroll-list positions, check
 * card combination and compute a recovery countdown from GameDataMng data.
 */
using System;	
using UnityEngine;
using System.Collections.Generic;

//放所有创建
public class ComUICtrl
{
    /// <summary>
    /// Folder prefix that CreatBtn puts before its prefab name; other loaders take full paths.
    /// </summary>
    public static string CommonPath = "Common/"; //放大部分公用的UI
    /// <summary>
    /// Folder prefix for the prefabs loaded by both prefab-based CreatUITextField overloads.
    /// </summary>
    public static string TextFieldPath = "LoadingTextField/";
    #region //Object Pool
    /// <summary>
    /// Pool of text objects handed out by CreatText; the prefab is loaded when the static fields
    /// are initialised, so it must exist before ComUICtrl is first used.
    /// </summary>
    public static GameObjectPool TextObjectPool = new GameObjectPool(Resources.Load("Common/TextObj20") as GameObject);
    /// <summary>
    /// Pool that backs CreateAsyncTextureSprite; each object taken from it must carry an
    /// AsyncTextureSprite component.
    /// </summary>
    public static GameObjectPool TextureObjectPool = new GameObjectPool(Resources.Load("Common/AsyncTectureSprite") as GameObject); 
	#endregion

    /// <summary>
    /// Instantiates a Resources prefab without parenting it, so the caller must place the result
    /// itself, as CreatGongGao does.
    /// </summary>
    static GameObject Creat(String objPath)
    {
		return UnityEngine.Object.Instantiate(Resources.Load(objPath)) as GameObject;
    }

    /// <summary>
    /// Builds a button from a prefab under CommonPath and gives it a centred white label that
    /// becomes the button's spriteText. The label is created with Left alignment and then switched
    /// to Center after it is attached. The prefab must carry a UIButton component.
    /// </summary>
    public static UIButton CreatBtn(GameObject parent, Vector3 pos, String prefabName, Action method, String debugName, String btnText)
    {
        UnityEngine.Object go = Resources.Load(CommonPath + prefabName);
        GameObject cube = UnityEngine.Object.Instantiate(go) as GameObject;
        cube.transform.parent = parent.transform;
        cube.name = debugName;
        cube.transform.localPosition = pos;
        cube.transform.localRotation = Quaternion.identity;
        cube.transform.localScale = Vector3.one;
        UIButton btn = cube.GetComponent<UIButton>();

        SpriteText s = CreatText(cube
			, new Vector3(0, 0, -1)
			, debugName + "Text"
			, btnText
			, Color.white
			, FontSize.MID
			, SpriteText.Anchor_Pos.Middle_Center
			, SpriteText.Alignment_Type.Left);
        btn.spriteText = s;

        s.Anchor = SpriteText.Anchor_Pos.Middle_Center;
        s.alignment = SpriteText.Alignment_Type.Center;
        btn.ButtonCallBack = method;
        return btn;
    }

    /// <summary>
    /// Unlike CreatBtn, prefabName is used as the full Resources path with no CommonPath prefix,
    /// and rotation and scale are left as the prefab sets them.
    /// </summary>
    public static UISlider CreatUiSlider(GameObject parent, Vector3 pos, String prefabName, String debugName)
    {
        UnityEngine.Object go = Resources.Load(prefabName);
        GameObject cube = UnityEngine.Object.Instantiate(go) as GameObject;
        cube.transform.parent = parent.transform;
        cube.name = debugName;
        cube.transform.localPosition = pos;
        UISlider slider = cube.GetComponent<UISlider>();
        return slider;
    }

    /// <summary>
    /// Places the GongGao prefab under parentObj at pos, keeping the prefab's own rotation and
    /// scale.
    /// </summary>
    public static void CreatGongGao(GameObject parentObj, Vector3 pos)
    {
        GameObject gongGaoObj = Creat("GongGao/GongGaoObj");
        gongGaoObj.transform.parent = parentObj.transform;
        gongGaoObj.transform.localPosition = pos;
    }

    /// <summary>
    /// Full-screen black cover at the default 20 x 30 size, which CreateBg multiplies to an 80 x
    /// 120 local scale; the collider stays on, so it takes clicks meant for what lies behind it.
    /// </summary>
    public static ImageButton CreatBlackBgFullScreen(GameObject parent, Vector3 pos, float colorA = 1)
    {
        return CreatBlackBg(parent, pos, 20, 30, colorA, true);
    }

    public static void CreatBgFullScreenWithColor(GameObject parent, Vector3 pos, float colorA, Color color)
    {
        // Passes a fixed position and 27.5 height to CreatBlackBg, then applies the given colour
        // to the result with SetColor.
        CreatBlackBg(parent, new Vector3(0, 9.27f, 14), 20, 27.5f, colorA, true).SetColor(color);
    }

    public static ImageButton CreatBlackNoBottom(GameObject parent, float colorA)
    {
        return CreatBlackBg(parent, new Vector3(0, 9.27f, 14), 20, 27.5f, colorA, true);
    }

    public static ImageButton CreatBlackNoBottomAndTop(GameObject parent, float colorA)
    {
        // Same width as the other covers but only 22.9 high, with its centre lowered to y -5.935
        // to fit that height.
        return CreatBlackBg(parent, new Vector3(0, -5.935074f, 14), 20, 22.9f, colorA, true);
    }

    /// <summary>
    /// Every background here goes through this method: an ImageButton with no callback and no text,
    /// tinted white at the given alpha, with its scale set to four times scaleX and scaleY. For
    /// example, 20 x 10 becomes a local scale of 80 x 40. isCollider decides whether it takes
    /// input, and the default press effect is turned off.
    /// </summary>
    public static ImageButton CreateBg(GameObject parent, String path, Vector3 pos, float scaleX = 20, float scaleY = 30, float colorA = 1, bool isCollider = true)
    {
        ImageButton bg = CreateImageButton(parent, pos, path, null, "");
        bg.setColor(new Color(1, 1, 1, colorA));
        bg.transform.localScale = new Vector3(scaleX * 4, scaleY * 4, 1);
        bg.controlIsEnabled = isCollider;
        bg.UseDefaultEffect = false;
        return bg;
    }

    public static ImageButton CreatBlackBg(GameObject parent, Vector3 pos, float scaleX = 20, float scaleY = 30, float colorA = 1, bool isCollider = true)
    {
        return CreateBg(parent, "blackwhite/black", pos, scaleX, scaleY, colorA, isCollider);
    }

    public static ImageButton CreatWhiteBg(GameObject parent, Vector3 pos, float scaleX = 20, float scaleY = 30, float colorA = 1, bool isCollider = true)
    {
        return CreateBg(parent, "blackwhite/white", pos, scaleX, scaleY, colorA, isCollider);
    }

    /// <summary>
    /// Makes a clickable area covering rect, in the parent's units. The centre is xMin plus half
    /// the width and yMin minus half the height, since y runs downward from yMin. For example, (0,
    /// 0, 40, 20) is centred at (20, -10, -0.5). The size is multiplied by ScreenPos2LocalPos / 8.
    /// The default alpha of 0 leaves the area invisible but still clickable.
    /// </summary>
    public static UIButton CreateBGButton(GameObject parent, Rect rect, Action action, float alpha = 0)
    {
        ImageButton bg = CreateImageButton(parent, new Vector3(rect.xMin + rect.width / 2, rect.yMin - rect.height / 2, -0.5f), "blackwhite/black", action, "");
        bg.transform.localScale = new Vector3(rect.width, rect.height, 1) * (UIManager.ScreenPos2LocalPos / 8);
        bg.setColor(new Color(1, 1, 1, alpha));
        bg.UseDefaultEffect = false;
        return bg;
    }

    /// <summary>
    /// Builds a button that shows only its label: the hit area is sized to the text's boundary, and
    /// the button's own mesh is made clear and its renderer disabled. An empty label is logged and
    /// null is returned.
    /// </summary>
    public static UIButton CreateTextButton(GameObject parent, Vector3 localWorldPos, Action method, String btnText)
    {
        if (btnText.Equals(String.Empty))
        {
            MyDebug.LogError("This method will not accept empty string");
            return null;
        }
        GameObject btnObj = new GameObject(btnText);
        UIButton btn = btnObj.AddComponent<UIButton>();
        btn.width = 100;
        SpriteText s = CreatText(btnObj
            , new Vector3(0, 0, -1)
            , "Text"
            , btnText
            , Color.white
            , FontSize.MID
            , SpriteText.Anchor_Pos.Middle_Center
            , SpriteText.Alignment_Type.Center);
        btn.spriteText = s;
        // Sizing must follow the CreatText call, because the boundary is only known once the text
        // is set.
        btn.SetSize(s.boundary.x, s.boundary.y);
        btn.SetColor(Color.clear);
        btn.GetComponent<MeshRenderer>().enabled = false;
        btn.ButtonCallBack = method;
        // Parenting comes after all setup, and the local transform is reset afterwards so the
        // parent's transform does not distort it.
        btn.transform.parent = parent.transform;
        btn.transform.localPosition = localWorldPos;
        btn.transform.localRotation = Quaternion.identity;
        btn.transform.localScale = Vector3.one;
        return btn;
    }

    /// <summary>
    /// Scale is applied directly, not multiplied as in CreateBg; cell (0, 0) gets a fixed tint at
    /// about half alpha.
    /// </summary>
    public static Goblin CreatBlueBg(GameObject parent, Vector3 pos, float scaleX = 300, float scaleY = 300, float colorA = 1)
    {
        Goblin bg = Goblin.Create(parent.transform, "MainPageInfo/Blue_BG", pos, gbd_MainPageInfo.Blue_BG);
        bg.SetCellColor(new Color(0.023529412f, 0.26666668f, 0.19215687f, 0.5019608f), 0, 0);
        bg.transform.localScale = new Vector3(scaleX, scaleY, 1);
        return bg;
    }

    /// <summary>
    /// Adds a placeholder row to a scroll list. It is a new, unparented container holding a
    /// half-transparent black strip, a yellow message at height tipPosition and, when isWantBtn is
    /// set, a texture button that uses btnName and btnCallBack.
    /// </summary>
    public static void CreatListNoItemTip(String tipText, UIScrollList list, float tipPosition = 0, bool isWantBtn = false, String btnName = " ", Action btnCallBack = null)
    {
        UIListItemContainer container = CreateComponent<UIListItemContainer>(null, Vector3.zero);
        CreatBlackBg(container.gameObject, new Vector3(0, 0, 0), 20, 10, 0.5f, true);
        CreatText(container.gameObject
            , new Vector3(0, tipPosition, -1)
            , "tip"
            , tipText
            , Color.yellow
            , FontSize.MID
            , SpriteText.Anchor_Pos.Middle_Center
            , SpriteText.Alignment_Type.Center);
        if (isWantBtn)
            CreateTexButton(container.gameObject, new Vector3(0, 0, -10), btnCallBack, btnName);
        list.AddItem(container.gameObject);
    }

    public static void CreatBiaoTiText(GameObject parent, Vector3 pos, String tipText)
    {
        CreatBiaoTiBase(parent, pos, tipText);
    }

    /// <summary>
    /// With a null scrollList the title stays under parent as plain decoration; otherwise it gets a
    /// UIListItemContainer and is added to the list as an item.
    /// </summary>
    public static void CreatListBiaoTiText(GameObject parent, String tipText, UIScrollList scrollList)
    {
        GameObject titleObj = CreatBiaoTiBase(parent, Vector3.zero, tipText);
        if (scrollList != null)
        {
            titleObj.AddComponent<UIListItemContainer>();
            scrollList.AddItem(titleObj);
        }
    }

    public static TextureAnimation CreateTexturesAnimation(GameObject parent, Vector3 localWorldPos, String texturePath, int frameRate, int frameTotal, bool canLoop = true, String btnText = "", Action method = null)
    {
        // SetData takes its arguments in a different order from this method's parameters: callback
        // and text first, then the frame settings.
        TextureAnimation anim = MyPanelBase.CreatePanel<TextureAnimation>(parent.transform, localWorldPos);
        anim.SetData(method, btnText, texturePath, frameRate, frameTotal, canLoop);
        return anim;
    }

    /// <summary>
    /// The text is created empty and set afterwards, so the localized COMMON_TIP_COLOR string can
    /// be put before tipText.
    /// </summary>
    public static GameObject CreatBiaoTiBase(GameObject parent, Vector3 pos, String tipText)
    {
        GameObject titleObj = Goblin.Create(parent.transform, "CommonBg/biaoti_bg", pos, gbd_CommonBg.biaoti_bg).gameObject;
        SpriteText s = CreatText(titleObj
            , new Vector3(0, 0, -1)
            , "tip"
            , ""
            , Color.white
            , FontSize.MID
            , SpriteText.Anchor_Pos.Middle_Center
            , SpriteText.Alignment_Type.Left);
        s.Text = edStr.Inst.GetStr("COMMON_TIP_COLOR") + tipText;
        return titleObj;
    }

    public static void CreatListTiShiText(GameObject parent, String tipText, UIScrollList scrollList, float closing = 0)
    {
        // List variant: puts the tip at z 7 and passes closing through as the text's line closing.
        CreatTiShiTextBase(parent, new Vector3(0, 0, 7), tipText, scrollList, closing);
    }

    public static void CreatTiShiText(GameObject parent, Vector3 pos, String tipText)
    {
        CreatTiShiTextBase(parent, pos, tipText, null);
    }

    /// <summary>
    /// The text is anchored on its left at x -42.35 inside the tip background and wraps at a width
    /// of 110. As in CreatListBiaoTiText, a non-null scrollList turns the tip into a list item.
    /// </summary>
    public static void CreatTiShiTextBase(GameObject parent, Vector3 pos, String tipText, UIScrollList scrollList, float closing = 0)
    {
        GameObject tipObj = Goblin.Create(parent.transform, "tishi", pos, gbd_CommonBg.XiaoTiShi).gameObject;
        int maxWidth = 110;
        SpriteText s = CreatText(tipObj
            , new Vector3(-42.34797f, 0, -1)
            , "tip"
            , ""
            , Color.white
            , FontSize.MID
            , SpriteText.Anchor_Pos.Middle_Left
            , SpriteText.Alignment_Type.Left
            , maxWidth
            , closing);
        s.Text = edStr.Inst.GetStr("COMMON_TIP_COLOR") + tipText;
        if (scrollList != null)
        {
            tipObj.AddComponent<UIListItemContainer>();
            scrollList.AddItem(tipObj);
        }
    }


    /// <summary>
    /// 创建进度条
    /// </summary>
    /// <param name="parent"></param>
    /// <param name="localWorldPos"></param>
    /// <param name="textureName">需要在ImagePorgressBarInfo文件的MyImagesTable数组中加入对应的进度条</param>
    /// <param name="value"></param>
    /// <param name="progressBarType">// 进度条类型， 使用不同的增加字数方式</param>
    /// <returns></returns>
    public static ImageProgressBar CreatUIProgressBarBtn(GameObject parent, Vector3 localWorldPos, String textureName, float value, ProgressBarType progressBarType = ProgressBarType.PBT_RANDOM_GAIN)
    {
        // The GameObject is named after the texture; setTexture gets the bar type, which sets how
        // the displayed number grows.
        GameObject btnObj = new GameObject(textureName);
        ImageProgressBar ImageProgressBarr = btnObj.AddComponent<ImageProgressBar>();
        ImageProgressBarr.setTexture(textureName, progressBarType);

        btnObj.transform.parent = parent.transform;
        btnObj.transform.localPosition = localWorldPos;
        btnObj.transform.localRotation = Quaternion.identity;
        btnObj.transform.localScale = Vector3.one;

        // The value is set last, after the texture and transform are ready.
        ImageProgressBarr.ProgressValue = value;
        return ImageProgressBarr;
    }

    //输入框
    public static UITextField CreatUITextField(GameObject parent, Vector3 pos, String prefabName)
    {
        // Fixed-size variant: 49 x 12 with at most 10 characters. CreateInputBox uses this
        // overload.
        UnityEngine.Object go = Resources.Load(TextFieldPath + prefabName);
        GameObject cube = UnityEngine.Object.Instantiate(go) as GameObject;
        cube.transform.parent = parent.transform;
        cube.transform.localPosition = pos;
        cube.transform.localRotation = Quaternion.identity;
        cube.transform.localScale = Vector3.one;
        UITextField field = cube.GetComponent<UITextField>();
		// Width, height and maxLength are set in code here, after instantiation, and take the
		// place of the prefab's own values.
		field.width = 49;
        field.height = 12;
		field.caretSize = new Vector2(1, 6);
        field.showCaretOnMobile = true;
        field.allowClickCaretPlacement = true;
        field.maxLength = 10;
        field.caretOffset = new Vector3(0, -1, -0.1f);
        return field;
    }

    //创建输入框
    public static UITextField CreatUITextField(GameObject parent, Vector3 pos, String prefabName, float width, float height, String orgText = "")
    {
        // Same setup as the fixed-size overload, but the caller sets the size and the starting
        // text; the limit is still 10 characters.
        UnityEngine.Object go = Resources.Load(TextFieldPath + prefabName);
        GameObject cube = UnityEngine.Object.Instantiate(go) as GameObject;
        cube.transform.parent = parent.transform;
        cube.transform.localPosition = pos;
        cube.transform.localRotation = Quaternion.identity;
        cube.transform.localScale = Vector3.one;
        UITextField field = cube.GetComponent<UITextField>();
        field.width = width;
        field.height = height;
        field.caretSize = new Vector2(1, 6);
        field.showCaretOnMobile = true;
        field.allowClickCaretPlacement = true;
        field.maxLength = 10;
        // The text is assigned before caretOffset; the fixed-size overload never sets text.
        field.Text = orgText;

        field.caretOffset = new Vector3(0, -1, -0.1f);
        return field;
    }


    //创建输入框
    public static UITextField CreatAreaUITextField(GameObject parent, Vector3 pos, float width, float height, String orgText)
    {
        // Builds a text field with no prefab: the UITextField is added to an empty object, with a
        // smaller 1 x 4 caret and a limit of 100 characters.
        GameObject cube = new GameObject(); 
        cube.transform.parent = parent.transform;
        cube.transform.localPosition = pos;
        cube.transform.localRotation = Quaternion.identity;
        cube.transform.localScale = Vector3.one;
        UITextField field = cube.AddComponent<UITextField>();
        field.width = width;
        field.height = height;
        field.caretSize = new Vector2(1, 4);
        field.showCaretOnMobile = true;
        field.allowClickCaretPlacement = true;
        field.maxLength = 100;
        field.caretOffset = new Vector3(0, -1, -0.1f);
        field.Text = orgText;
        return field;
    }


    /// <summary>
    /// Creates a named holder object and adds a UIScrollList sized to viewableArea; drag movements
    /// below 32 count as taps rather than scrolls.
    /// </summary>
    public static UIScrollList CreatScrolList(GameObject parent, Vector3 pos, string name, Vector2 viewableArea, Boolean b_ListBG = true, UIScrollList.ORIENTATION orientation = UIScrollList.ORIENTATION.VERTICAL, float itemSpacing = 0)
    {
        GameObject OriginalListObjs = new GameObject();
        OriginalListObjs.transform.parent = parent.transform;
        OriginalListObjs.transform.localPosition = pos;
        OriginalListObjs.transform.localRotation = Quaternion.identity;
        OriginalListObjs.transform.localScale = Vector3.one;
        OriginalListObjs.name = name;

        UIScrollList list = OriginalListObjs.AddComponent<UIScrollList>();
        list.viewableArea = viewableArea;
        list.orientation = orientation;
        list.itemSpacing = itemSpacing;
		list.dragThreshold = 32;
        return list;
    }

    #region 坐标转换

    //世界坐标转Screen坐标，用于Position设置和edit
    public static Vector3 worldPos2ScreenPos( Vector3 pos )
    {
        // Only x and y are scaled, so depth (z) passes through unchanged. With a factor of 8, (10,
        // 5, -1) becomes (80, 40, -1). screenPos2WorldPos reverses this.
        pos.x *= UIManager.ScreenPos2LocalPos;
        pos.y *= UIManager.ScreenPos2LocalPos;
        return pos;
    }

    public static Vector3 screenPos2WorldPos( Vector3 pos )
    {
        // The inverse of worldPos2ScreenPos. Every _ScreenPos helper below uses it to turn its
        // input into the local position that the base builder expects.
        pos.x /= UIManager.ScreenPos2LocalPos;
        pos.y /= UIManager.ScreenPos2LocalPos;
        return pos;
    }

    #endregion

    /// <summary>
    /// Builds a VIP badge. When vipLevel has no entry in VipInfoList, the new object is returned at
    /// once with no parent and no children. When IsShowVIP is 0 it is parented but left empty.
    /// </summary>
    public static GameObject createVipMarker( int vipLevel, Vector3 vipPos, Transform vipParent, Action act = null )
    {
        GameObject vipObj = new GameObject( "VIP" );
        if ( !GameDataMng.GameInfo.VipInfoList.ContainsKey( vipLevel ) )
            return vipObj;
        vipObj.transform.parent = vipParent;
        vipObj.transform.localPosition = vipPos;
        vipObj.transform.localRotation = Quaternion.identity;
        vipObj.transform.localScale = Vector3.one;

        VipInfo info = GameDataMng.GameInfo.VipInfoList[vipLevel];

        if ( info.IsShowVIP != 0 )
        {
            // Both branches add the class badge and a looping glow of 5 frames at rate 10 that
            // starts after 30 frames. Only levels below 10 also get a level digit, placed at the
            // badge's right.
            if ( vipLevel < 10 )
            {
                Goblin.CreateSimple( vipObj.transform, Vector3.zero, "comm/vip_" + info.Class, null, GBE_Anchor.MiddleCenter );
                NumberSprite num = CreateNumSprite( vipObj, new Vector3( 4.3f, 0.4f, -2 ), "ImageNum/VipNum", 0, NumberSprite.Align.Left );
                num.SetNumber( vipLevel.ToString() );
                CreateTexturesAnimation( vipObj, new Vector3( 0, 0, -1 ), "TextureAnimations/Vip/vip_guang/guang", 10, 5, true, "", act ).DelayFrame = 30;
            }
            else
            {
                Goblin.CreateSimple( vipObj.transform, Vector3.zero, "comm/vip_" + info.Class, null, GBE_Anchor.MiddleCenter );
                CreateTexturesAnimation( vipObj, new Vector3( 0, 0, -1 ), "TextureAnimations/Vip/vip_guang/guang", 10, 5, true, "", act ).DelayFrame = 30;
            }
        }
        return vipObj;
    }

    /// <summary>
    /// Overload for the main page: a VIP icon that opens the VIP page when pressed. Its label reads
    /// "VIP n" for a positive user VIP level, or otherwise the localized KAI_QI string followed by
    /// " VIP".
    /// </summary>
    public static DJText createVipMarker( GameObject parent, Vector3 pos )
    {
        ImageButton vipBtn = CreateImageButton( parent, pos, "MainPageInfo/vip_ico", delegate
         {
             MainMenuMeths.Inst.SetBtnVipPage( false );
         }, "" );
        DJText text = CreateTextDJ( vipBtn.gameObject
            , Vector3.back
            , "VipLevel"
            , ""
            , Color.white
            , FontSize.BIG
            , SpriteText.Anchor_Pos.Middle_Center
            , SpriteText.Alignment_Type.Left );
        if ( GameDataMng.UserInfo.Vip > 0 )
            text.Text = "VIP " + GameDataMng.UserInfo.Vip;
        else
            text.Text = edStr.Inst.GetStr( "KAI_QI" ) + " VIP";
        return text;
    }

    /// <summary>
    /// Reports whether the card can be combined. It needs at least one other candidate and a ComN
    /// of the card below 4. Candidates are other cards the user owns with the same name and grade,
    /// together with any related IDs from GetRelatedCardID that are not the card itself. cardID
    /// must be a key in UserInfo.cards.
    /// </summary>
    public static bool CanCombination( int cardID )
    {
        //查新卡是否可合成
        List<int> hadList = new List<int>();
        List<int> LeftResult = new List<int>();
        // This replaces the empty list made on the line before with the related IDs of the card's
        // original card.
        LeftResult = GameInfoHelp.GetRelatedCardID( GameDataMng.UserInfo.cards[ cardID ].OrgCardID );
        foreach ( KeyValuePair<int, OneCardInfo> kv in GameDataMng.UserInfo.cards )
        {
            if ( kv.Value.Name == GameDataMng.UserInfo.cards[ cardID ].Name && kv.Value.ID != cardID && kv.Value.Grade == GameDataMng.UserInfo.cards[ cardID ].Grade )
            {
                hadList.Add( kv.Key );
            }
        }
        foreach ( int temp in LeftResult )
        {
            // Related IDs are merged without duplicates, and the card's own ID is never counted. A
            // single valid related ID is therefore enough for a true result.
            if ( !hadList.Contains( temp ) && temp != cardID )
            {
                hadList.Add( temp );
            }
        }

        return hadList.Count > 0 && GameDataMng.UserInfo.cards[cardID].ComN < 4;
    }
    #region 公用方法(没有特殊情况都写这里)
    /// <summary>
    /// Main text builder. It takes an object from TextObjectPool and sets line spacing 1.2,
    /// character size 3, the wrap width, colour, anchor and alignment, then sets the text last. A
    /// null textInfo fails the assert and is then replaced by an empty string.
    /// </summary>
    public static SpriteText CreatText(GameObject parent, Vector3 localWorldPos, String debugName, String textInfo, Color theColor, FontSize theSize = FontSize.MID,
        SpriteText.Anchor_Pos anchor = SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type alignment = SpriteText.Alignment_Type.Left, float width = 100, float closing = 0)
    {
        MyDebug.Assert(textInfo != null, "Assert error!");
        GameObject cube = TextObjectPool.GetOneObject();

        cube.name = debugName;
        cube.transform.parent = parent.transform;
        cube.transform.localPosition = localWorldPos;
        cube.transform.localRotation = Quaternion.identity;
        cube.transform.localScale = Vector3.one;

        SpriteText spriteText = cube.GetComponent<SpriteText>();
        spriteText.lineSpacing = 1.2f;
        spriteText.LineClosing = closing;
        spriteText.maxWidth = width;
        spriteText.Color = theColor;
        spriteText.characterSize = 3;
        spriteText.Anchor = anchor;
        spriteText.alignment = alignment;
        // The text is set after every layout property, so it is laid out with the final width and
        // anchor.
        spriteText.Text = (textInfo == null ? String.Empty : textInfo);

        return spriteText;
    }

    // the form with the colour last, which most callers leave out (white)
    public static SpriteText CreatText(GameObject parent, Vector3 localWorldPos, String debugName = "", String textInfo = "", FontSize theSize = FontSize.MID,
        SpriteText.Anchor_Pos anchor = SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type alignment = SpriteText.Alignment_Type.Left, float width = 100, float closing = 0, Color? theColor = null)
    {
        // A call that passes a Color as the fifth argument binds to the overload above; leaving
        // theColor out gives white.
        return CreatText(parent, localWorldPos, debugName, textInfo, theColor ?? Color.white, theSize, anchor, alignment, width, closing);
    }

    public static DJText CreateTextDJ(GameObject parent, Vector3 localWorldPos, String debugName, String textInfo, Color? theColor = null, FontSize theSize = FontSize.MID,
            SpriteText.Anchor_Pos anchor = SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type alignment = SpriteText.Alignment_Type.Left, int textMaxLength = 100, float closing = 0)
    {
        // A DJText is built directly with new and is not taken from TextObjectPool.
        DJText spriteText = new DJText(parent, localWorldPos, debugName, textInfo, theColor ?? Color.white, theSize, anchor, alignment, textMaxLength, closing);
        return spriteText;
    }

    public static SpriteText CreatText_ScreenPos( GameObject parent, Vector3 screenPos, String debugName, String textInfo, Color theColor, FontSize theSize,
        SpriteText.Anchor_Pos anchor = SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type alignment = SpriteText.Alignment_Type.Left, int textMaxLength = 100, float closing = 0 )
    {
        // The screen position is scaled to a local position first; the int length limit becomes
        // CreatText's wrap width.
        return CreatText( parent, screenPos2WorldPos( screenPos ), debugName, textInfo, theColor, theSize, anchor, alignment, textMaxLength , closing);
    }

    public static AsyncTextureSprite CreateAsyncTextureSprite(GameObject parent, Vector3 localWorldPos, string textureName = null, Rect? srcRect = null)
    {
        // Start is invoked directly before setDynamicTexture, so the sprite's setup has run before
        // its texture is requested. srcRect may be null.
        GameObject cube = TextureObjectPool.GetOneObject();

        AsyncTextureSprite textureSprite = cube.GetComponent<AsyncTextureSprite>();
        textureSprite.Start();
        textureSprite.setDynamicTexture(textureName, srcRect);

        cube.transform.parent = parent.transform;
        cube.transform.localPosition = localWorldPos;
        cube.transform.localRotation = Quaternion.identity;
        cube.transform.localScale = Vector3.one;

        return textureSprite;
    }

    public static AsyncTextureSprite CreateAsyncTextureSprite_ScreenPos(GameObject parent, Vector3 localScreenPos, String textureName , Rect? srcRect = null)
    {
        return CreateAsyncTextureSprite(parent, screenPos2WorldPos(localScreenPos), textureName, srcRect);
    }

    public static TexButton CreateTexButton_ScreenPos(GameObject parent, Vector3 localWorldPos, Action method, String btnText
            , SpriteText.Anchor_Pos anchor = SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type align = SpriteText.Alignment_Type.Center, String textureName = "CommonBtnUI/tex_botton")
    {
        // The screen position is converted first; the anchor and alignment arguments are passed in
        // a different order from the one this method takes them in.
        return CreateTexButton(parent, screenPos2WorldPos(localWorldPos), method, btnText, textureName, anchor, align);
    }
    public static TexButton CreateTexButton( GameObject parent, Vector3 localWorldPos, Action method, String btnText, String textureName = "CommonBtnUI/tex_button"
        , SpriteText.Anchor_Pos anchor = SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type align = SpriteText.Alignment_Type.Center )
    {
        return new TexButton(parent, localWorldPos, method, btnText, anchor, align, textureName);
    }
    public static ImageButton CreateImageButton_ScreenPos(GameObject parent, Vector3 localScreenPos, string textureName, Action method, String btnText)
    {
        return CreateImageButton(parent, screenPos2WorldPos(localScreenPos), textureName, method, btnText);
    }
    /// <summary>
    /// General image button: a new GameObject named after the texture, width 100, with a label only
    /// when btnText is not empty. method may be null, in which case the button has no callback.
    /// </summary>
    public static ImageButton CreateImageButton(GameObject parent, Vector3 localWorldPos, string textureName, Action method, String btnText = ""
        , SpriteText.Anchor_Pos anchor = SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type align = SpriteText.Alignment_Type.Center)
    {
        GameObject btnObj = new GameObject(textureName);
        ImageButton imagebutton = btnObj.AddComponent<ImageButton>();
        imagebutton.width = 100;
        imagebutton.setTexture(textureName);
        if (!string.IsNullOrEmpty(btnText))
            imagebutton.setText(btnText);
        imagebutton.ButtonCallBack = method;
        btnObj.transform.parent = parent.transform;
        btnObj.transform.localPosition = localWorldPos;
        btnObj.transform.localRotation = Quaternion.identity;
        btnObj.transform.localScale = Vector3.one;
        return imagebutton;
    }

    public static TexStateButton CreateTexStateButton(GameObject parent, Vector3 localWorldPos, string textureName, Action method, String btnText)
    {
        return new TexStateButton(parent, localWorldPos, textureName, method, btnText);
    }

    //status
    public static StateButton CreateStateButton(GameObject parent, Vector3 localWorldPos, string textureName, Action method = null, String btnText = "")
    {
        // Same construction as CreateImageButton but with a StateButton and no width setting;
        // method and btnText default to none.
        GameObject btnObj = new GameObject(textureName);
        StateButton stateBtn = btnObj.AddComponent<StateButton>();
        stateBtn.setTexture(textureName);
        if (!string.IsNullOrEmpty(btnText))
            stateBtn.setText(btnText);
        stateBtn.ButtonCallBack = method;
        btnObj.transform.parent = parent.transform;
        btnObj.transform.localPosition = localWorldPos;
        btnObj.transform.localRotation = Quaternion.identity;
        btnObj.transform.localScale = Vector3.one;
        return stateBtn;
    }

    //statusFocus  点击后有光效
    public static StateButtonFocus CreateStateButtonFocus(GameObject parent, Vector3 localWorldPos, string textureName, Action method, String btnText)
    {
        // The same steps with StateButtonFocus, which shows a light effect after it is clicked.
        GameObject btnObj = new GameObject(textureName);
        StateButtonFocus stateBtn = btnObj.AddComponent<StateButtonFocus>();
        stateBtn.setTexture(textureName);
        if (!string.IsNullOrEmpty(btnText))
            stateBtn.setText(btnText);
        stateBtn.ButtonCallBack = method;
        btnObj.transform.parent = parent.transform;
        btnObj.transform.localPosition = localWorldPos;
        btnObj.transform.localRotation = Quaternion.identity;
        btnObj.transform.localScale = Vector3.one;
        return stateBtn;
    }

    public static NumberSprite CreateNumSprite(GameObject parent, Vector3 localWorldPos, string texPath, int distance, NumberSprite.Align align = NumberSprite.Align.Center)
    {
        GameObject numObj = new GameObject("NumberSprite");
        numObj.transform.parent = parent.transform;
        numObj.transform.localPosition = localWorldPos;
        numObj.transform.localRotation = Quaternion.identity;
        numObj.transform.localScale = Vector3.one;
        // The component is added only after the transform is placed; init then loads the digit
        // images from texPath with the given spacing and alignment.
        NumberSprite num = numObj.AddComponent<NumberSprite>();
        num.init(texPath, distance, align);
        return num;
    }

    /// <summary>
    /// Blinking prompt: a fully transparent LoadingUIBG button at the given height and depth,
    /// stretched vertically by bgScaleY, with a blinking centred label. The label's y scale is (2 -
    /// bgScaleY) times scale.y. For example, bgScaleY 0.5 with scale.y 1.3 gives 1.95, and bgScaleY
    /// 1 keeps 1.3.
    /// </summary>
    public static ImageButton CreateBlinkBase(GameObject parent, Action method, float bgPosY, float bgScaleY, String Text, Vector3 scale, float DepthZ = -100, float TextPosY = -79.25f)
    {
        ImageButton ui = CreateImageButton(parent, new Vector3(0, bgPosY, DepthZ), "CommonBg/LoadingUIBG", method, "");
        ui.transform.localScale = new Vector3(1, bgScaleY, 1);
        ui.setColor(new Vector4(0, 0, 0, 0));
        SpriteText sp = CreatText(ui.gameObject, new Vector3(0, TextPosY, -1), "BlinkText"
					, Text
					, Color.white
					, FontSize.MID
					, SpriteText.Anchor_Pos.Middle_Center
					, SpriteText.Alignment_Type.Center
					);
        // The blink comes from the BlinkSprite component added to the label.
        sp.transform.localScale = new Vector3(scale.x, (2 - bgScaleY) * scale.y, 1);
        sp.gameObject.AddComponent<BlinkSprite>();

        return ui;
    }

    /// <summary>
    /// Same as the overload above but with no extra scale: the label's x scale is 1 and its y scale
    /// is 2 - bgScaleY.
    /// </summary>
    public static ImageButton CreateBlinkBase(GameObject parent, Action method, float bgPosY, float bgScaleY, String Text, float DepthZ = -100, float TextPosY = -79.25f)
    {
        ImageButton ui = CreateImageButton(parent, new Vector3(0, bgPosY, DepthZ), "CommonBg/LoadingUIBG", method, "");
        ui.transform.localScale = new Vector3(1, bgScaleY, 1);
        ui.setColor(new Vector4(0, 0, 0, 0));
        SpriteText sp = CreatText(ui.gameObject, new Vector3(0, TextPosY, -1), "BlinkText"
					, Text
					, Color.white
					, FontSize.MID
					, SpriteText.Anchor_Pos.Middle_Center
					, SpriteText.Alignment_Type.Center
					);
        sp.transform.localScale = new Vector3(1 , (2 - bgScaleY) , 1);
        sp.gameObject.AddComponent<BlinkSprite>();

        return ui;
    }

    public static ImageButton CreateBlink(GameObject parent, Action method, float TextPosY = -79.25f, float DepthZ = -100)
    {
        // The standard prompt uses the localized DIAN_JI_PING_MU_JI_XU text at 1.3 scale over a
        // background of scale 1, so the label ends up 1.3 by 1.3.
        return CreateBlinkBase(parent, method, 0, 1, edStr.Inst.GetStr("DIAN_JI_PING_MU_JI_XU"), new Vector3(1.3f, 1.3f, 1), DepthZ, TextPosY);
    }

    public static UIButton CreateEmptyButton(GameObject parent, Vector3 localWorldPos, string debugName, Action method)
    {
        // The button is created at the origin and then parented, so localWorldPos is applied
        // relative to parent.
        UIButton uibutton = UIButton.Create(debugName, Vector3.zero);
        uibutton.transform.parent = parent.transform;
        uibutton.transform.localPosition = localWorldPos;
        uibutton.transform.localRotation = Quaternion.identity;
        uibutton.transform.localScale = Vector3.one;
        uibutton.ButtonCallBack = method;
        // Start runs before the MeshRenderer is destroyed. The result is an invisible button that
        // still calls method when pressed.
        uibutton.Start();
        UnityEngine.Object.DestroyImmediate(uibutton.GetComponent<MeshRenderer>());
        return uibutton;
    }

    public static T CreateComponent<T>(Transform parent = null, Vector3 localWorldPos = default(Vector3)) where T : Component
    {
        // The nested transform initializer sets properties on the new object's existing Transform;
        // it does not replace it. A null parent leaves the object at the scene root.
        T obj = new GameObject()
        {
            name = typeof(T).Name,
            transform =
            {
                parent = parent,
                localPosition = localWorldPos,
                localRotation = Quaternion.identity,
                localScale = Vector3.one
            }
        }.AddComponent<T>();
        return obj;
    }

    /// <summary>
    /// Modal confirm dialog. Its parts stack by depth: a black cover at z -400, the box at -450,
    /// and the message and buttons at -460. When txtCancel is null, the localized QU_XIAO text is
    /// used.
    /// </summary>
    public static GameObject CreateDialog(GameObject parent, String message, String txtOK, Action actionOK, String txtCancel = null, Action actionCancel = null )
    {
        GameObject gObjDialog = new GameObject("Dialog");
        gObjDialog.transform.parent = parent.transform;

		if (txtCancel == null)
			txtCancel = edStr.Inst.GetStr ("QU_XIAO");

        CreatBlackBg(gObjDialog
            , new Vector3(0, 0, -400)
            , 20
            , 30
            , 0.5f
            , true);

		Goblin.Create (gObjDialog.transform
		               , "XinShouYinDaoKuang"
		               , new Vector3(0, 0, -450)
		               , gbd_XinShou.BoxWithoutTitle);

        //Text Info
		CreatText(gObjDialog
					, new Vector3(-23.15723f, 20.31937f, -460)
					, "message"
					, message
					, Color.white
					, FontSize.MID
					, SpriteText.Anchor_Pos.Middle_Left
					, SpriteText.Alignment_Type.Left
					, 85);

        CreateImageButton(gObjDialog
							, new Vector3(3, -4, -460)
							, "CommonBtnUI/botton"
							, delegate
							{
								// Each button destroys the whole dialog first, then runs its
								// action. The cancel action is optional and is checked for null.
								UnityEngine.Object.Destroy(gObjDialog);
								actionOK();
							}
							, txtOK
							, SpriteText.Anchor_Pos.Middle_Center
							, SpriteText.Alignment_Type.Center);
		
		CreateImageButton (gObjDialog
							, new Vector3(42, -4, -460)
							, "CommonBtnUI/botton"
							, delegate
						    {
								UnityEngine.Object.Destroy(gObjDialog);
								if (actionCancel != null)
									actionCancel();
						    }
						    , txtCancel
						    , SpriteText.Anchor_Pos.Middle_Center
						    , SpriteText.Alignment_Type.Center);
        return gObjDialog;
    }

    /// <summary>
    /// Modal text prompt with the same layered structure as CreateDialog: a message, a fixed-size
    /// text field, an OK button and a close button.
    /// </summary>
    public static GameObject CreateInputBox(GameObject parent, String message, String txtOK, Action<String> actionOK)
    {
        GameObject gObjDialog = new GameObject("InputBox");
        gObjDialog.transform.parent = parent.transform;

        CreatBlackBg(gObjDialog
            , new Vector3(0, 0, -400)
            , 20
            , 30
            , 0.5f
            , true);

		Goblin.Create(gObjDialog.transform
		              , "XinShouYinDaoKuang"
		              , new Vector3(0, 0, -450)
		              , gbd_XinShou.BoxWithoutTitle);

        //Text Info
		CreatText(gObjDialog
					, new Vector3(-9, 33, -460)
					, "message"
					, message
					, Color.white
					, FontSize.MID
					, SpriteText.Anchor_Pos.Middle_Left
					, SpriteText.Alignment_Type.Left
					, 85);

		UITextField textField = CreatUITextField(gObjDialog
		                                         , new Vector3(15, 18, -460)
		                                         , "TextFieldObj");

		CreateImageButton(gObjDialog
		                  , new Vector3(15, -4, -460)
		                  , "CommonBtnUI/botton"
		                  , delegate
		                  {
		                  		UnityEngine.Object.Destroy(gObjDialog);
		                  		// Destroy takes effect at the end of the frame, so textField.Text
		                  		// can still be read after the call.
		                  		actionOK(textField.Text);
		                  }
		                  , txtOK
		                  , SpriteText.Anchor_Pos.Middle_Center
		                  , SpriteText.Alignment_Type.Center);

		CreateImageButton(gObjDialog
		                  , new Vector3(60, 38, -460)
		                  , "CommonBtnUI/x"
		                  , delegate
		                  {
		                  		// The close button only removes the box and calls nothing.
		                  		UnityEngine.Object.Destroy(gObjDialog);

		                  }
		                  , ""
		                  , SpriteText.Anchor_Pos.Middle_Center
		                  , SpriteText.Alignment_Type.Center);

        return gObjDialog;
    }

    /// <summary>
    /// Places a title strip at y 94.68 and the given z under parent, with the title text on it
    /// scaled to 1.3.
    /// </summary>
    public static SpriteText CreateTitle(GameObject parent, float z, String title)
    {
		Goblin goblin = Goblin.CreateSimple(parent.transform
		                                    , new Vector3(0, 94.68457f, z)
		                                    , "TiaoZhan/tiao_1"
		                                    , null
		                                    , GBE_Anchor.MiddleCenter);

		SpriteText s = CreatText(goblin.gameObject
						, new Vector3(0, 0.3657532f, -1)
						, "Title"
						, title
						, Color.white
						, FontSize.BIG
						, SpriteText.Anchor_Pos.Middle_Center
						, SpriteText.Alignment_Type.Left
						);
        s.transform.localScale = new Vector3(1.3f, 1.3f, 1);

        return s;
    }

    /// <summary>
    /// When isDestroy is set, it first destroys the first object in the scene named name, from
    /// anywhere, not only under parent. Destroy is deferred, so both objects exist until the end of
    /// the frame.
    /// </summary>
    public static GameObject CreateObj(GameObject parent, Vector3 pos, String name, bool isDestroy = false )
    {
        GameObject obj = null;
        if ( isDestroy )
        {
            //先删除原来死obj
            obj = GameObject.Find( name );
            if ( obj != null )
                UnityEngine.Object.Destroy( obj );
        }
        // 生成新的
        obj = new GameObject( name );
        obj.transform.parent = parent.transform;
        obj.transform.localPosition = pos;
        return obj;
    }
    #endregion

    #region //挖洞效果
    /// <summary>
    /// Covers a texture area except a rectangular hole from tl to br by building up to four pieces
    /// of texPath. These are a strip above the hole, a strip below it, and left and right pieces
    /// that span the hole's height. tl and br are turned into texture offsets from pos, with y
    /// flipped.
    /// </summary>
    public static void DigSizeHole(GameObject parent, string texPath, Vector3 pos, Rect srcRect, Vector2 tl, Vector3 br)
    {

        Vector2 temTl = WorldToTex(new Vector2(tl.x - pos.x, pos.y - tl.y));
        Vector2 temBr = WorldToTex(new Vector2(br.x - pos.x, pos.y - br.y));

        // hUp is the number of texture rows above the hole and hDown is the row where the lower
        // strip starts; wUp and wDown do the same for columns.
        float hUp = srcRect.height / 2 + temTl.y;
        float hDown = srcRect.height / 2 + temBr.y;
        float wUp = srcRect.width / 2 + temTl.x;
        float wDown = srcRect.width / 2 + temBr.x;

        // A strip is created only when its edge falls strictly inside the texture. A hole edge at
        // or past the border adds no piece there.
        if (hUp > 0 && hUp < srcRect.height)
        {
            // Each piece's centre is half its texel size away from the hole's edge, and texel
            // sizes are turned into positions by the constant 0.20833333.
            Goblin.CreateSimple(parent.transform
                , new Vector3(pos.x, tl.y + hUp / 2 * 0.20833333f, pos.z)
                , texPath
                , new Rect(0, 0, srcRect.width, hUp)
                , GBE_Anchor.MiddleCenter);
        }
        if (hDown > 0 && hDown < srcRect.height)
        {
            Goblin.CreateSimple(parent.transform
                , new Vector3(pos.x, br.y - (srcRect.height - hDown) / 2 * 0.20833333f, pos.z)
                , texPath
                , new Rect(0, hDown, srcRect.width, srcRect.height - hDown)
                , GBE_Anchor.MiddleCenter);
        }
		// Both are clamped to the texture before the side pieces are built, so those pieces cover
		// only the rows that exist.
		hUp = Mathf.Max(hUp, 0);
        hDown = Mathf.Min(hDown, srcRect.height);
        float yCenterHeight = (hDown - hUp) * 0.20833333f;
        if (wUp > 0 && wUp < srcRect.width)
        {
            Goblin.CreateSimple(parent.transform
                , new Vector3(tl.x - wUp / 2 * 0.20833333f, tl.y - yCenterHeight / 2, pos.z)
                , texPath
                , new Rect(0, hUp, wUp, hDown - hUp)
                , GBE_Anchor.MiddleCenter);
        }
        if (wDown > 0 && wDown < srcRect.width)
        {
            Goblin.CreateSimple(parent.transform
                , new Vector3(br.x + (srcRect.width - wDown) / 2 * 0.20833333f, tl.y - yCenterHeight / 2, pos.z)
                , texPath
                , new Rect(wDown, hUp, srcRect.width - wDown, hDown - hUp)
                , GBE_Anchor.MiddleCenter);
        }
    }

    public static void DigSizeHoleInBlack()
    {
    }
    
    /// <summary>
    /// Scales both coordinates by ScreenPos2LocalPos; this is the Vector2 form of
    /// worldPos2ScreenPos, as used by DigSizeHole.
    /// </summary>
    public static Vector2 WorldToTex(Vector2 point)
    {
		return new Vector2 (point.x * UIManager.ScreenPos2LocalPos, point.y * UIManager.ScreenPos2LocalPos);
    }
    #endregion

    #region 国庆时举行盘面小灯笼
    /// <summary>
    /// Builds a floating gift icon. The button bobs up and down through MoveUpDown, a star layer
    /// fades in and out in front of it, and an enlarged light layer behind it turns by -360 degrees
    /// every 10 seconds, looping without easing.
    /// </summary>
    public static GameObject CreateLiBao(GameObject parent, string texPath, Vector3 pos, Action act = null)
    {
        GameObject libaoObj = CreateObj(parent,pos,"LiBaoObj",false);
        ImageButton imageBtn = CreateImageButton(libaoObj ,new Vector3(-1.873825f,0), texPath, null, "");
        //上下移动一格
        imageBtn.gameObject.AddComponent<MoveUpDown>().SetData(0.5f,1.0f,0,0);

        //光效
        Goblin gob1 = Goblin.CreateSimple(libaoObj.transform
            , Vector3.back
            , "TiaoZhan/libao_xing"
            , null
            , GBE_Anchor.MiddleCenter
            );
        gob1.SetFadeInTime(0);
        gob1.gameObject.AddComponent<FadeInAndOut>();

        Goblin gob2 = Goblin.CreateSimple(libaoObj.transform
            , Vector3.forward
            , "TiaoZhan/guang"
            , null
            , GBE_Anchor.MiddleCenter
            );
        gob2.transform.localScale = new Vector3(2, 3, 1);
        iTween.RotateAdd(gob2.gameObject,iTween.Hash("z", -360, "time", 10, "easeType", iTween.EaseType.linear,"loopType",iTween.LoopType.loop));
        // The callback is attached last, because the button was created with none.
        imageBtn.ButtonCallBack = act;
        return libaoObj;
    }

	//客户端计算列表已经显示的item的数量，
	/*
		当前列表移动的百分比，乘上总数量a，a无非是 m+n 或者 m
		m是肯定隐藏了的
		解决a的方式，手动计算移动后的位置，替代默认的position

		0.66  0.68-0.5 = 0.18 0.36*99 = 35.64
		0.49  0.49-0.5 = -0.01

	 */
	public static float CalculateListItem( UIScrollList list, ref int cnt )
	{
		// dis is the scroll fraction times the item count. cnt becomes dis rounded to the nearest
		// item, and the return value is the distance to that item, from 0 to 0.5. For example,
		// 0.66 x 10 = 6.6 gives cnt 7 and returns 0.4, and 0.42 x 10 = 4.2 gives cnt 4 and returns
		// 0.2.
		float dis = list.ScrollPosition * list.Count;
		int iDis = ( int )System.Math.Floor( ( double )dis );
		float fDis = dis - iDis;

		// An exact fraction of 0.5 rounds down, keeping cnt = iDis and returning 0.5.
		if ( fDis > 0.5f )
		{
			cnt = iDis + 1;
			return 1 - fDis;
		}
		else
		{
			cnt = iDis;
			return fDis;
		}
	}

    #endregion

	//取得品阶卡片背景
	public static GB_Goblin_Info CardHeadPur(CardOrgAttr cardInfo){		
		// Grades above 5 use the grade-5 frame. For example, grade 7 gives "comm/kuang_5" and
		// grade 3 gives "comm/kuang_3".
		GB_Goblin_Info kk = gbd_comm.lv_kuang_0_pur;
		String picName = "comm/kuang_";
		if (cardInfo.Grade > 5)
			picName += 5.ToString();
		else
			picName += cardInfo.Grade.ToString();
		// Cells 1 to 5 take the frame texture and cell 0 takes the card's head image.
		kk.SetCellTexture(picName, 1);
		kk.SetCellTexture(picName, 2);
		kk.SetCellTexture(picName, 3);
		kk.SetCellTexture(picName, 4);
		kk.SetCellTexture(picName, 5);

		kk.SetCellTexture("CardHead/" + cardInfo.Image, 0);
		return kk;
	}

	public static void BlackOnCommon(GameObject parent)
	{
		// Fixed half-size black overlay at alpha 0.3, just in front of the parent at z -1, that
		// also takes input.
		CreatBlackBg (parent
			, new Vector3(0, 5.954407f, -1)
            , 18.03125f
			, 15.375f
			, 0.3f
			, true);
	}

	//计算回复剩余时间，后台会计算各种的，过原首界面 另外计算连队建筑对时间的加成;
	public static int CalculateHuiFuTime()
	{
		// Seconds until the count is full: the base reply time, cut by the talent reduction, times
		// the points still missing after the one in progress, plus that point's remaining timer.
		// For example, 600 x 0.9 x (10 - 7 - 1) + 300 = 1380. The cast to int truncates.
		int iRet = (int)(GameDataMng.GameInfo.AttackNumReply * (1f - GameInfoHelp.TalentReduceJunLingTime()) * (GameDataMng.UserInfo.AttackNumMax - GameDataMng.UserInfo.AttackNum - 1)) + GameDataMng.UserInfo.AttackNumNextUpdateTimer;
		// Results below zero, as when the count is already at its maximum, are clamped to 0.
		if (iRet < 0)
			iRet = 0;
		return iRet;
	}

    /// <summary>
    /// Selects tab cnt: every button gets the normal texture, then only btns[cnt] gets the "_s"
    /// texture.
    /// </summary>
    public static void SelectTabButton(TexButton[] btns, int cnt)
    {
        // An index past the last button is logged, and the textures are left as they were.
        if (cnt > btns.Length - 1) //区间改变会执行
        {
            MyDebug.LogError("wrong cnt : " + cnt);
            return;
        }
        for (int i = 0; i < btns.Length; ++i)
        {
            btns[i].Btn.setTexture("CommonbtnUI/tex_button");
        }
        btns[cnt].Btn.setTexture("CommonbtnUI/tex_button_s");
    }
       // <!-- 0在左边，消耗代价少 3在右边消耗代价高-->
    public static float CalculateDaoJuScroll(DaoJuID daoJuID)
    {
        // i counts the visible items, skipping those with Status 0 and both consumable types;
        // indexFinded keeps the position of the item that matches daoJuID.
        int i = 0; //加入可见道具
        float indexFinded = 0;
        //名称和数量会变
        Dictionary<int, OneItemInfo> itemDic = GameDataMng.GameInfo.Item;
        foreach (KeyValuePair<int, OneItemInfo> kv in itemDic)
        {
            OneItemInfo item = kv.Value;
            if (item.Status == 0 || item.Type == ItemType.MoNeng_XiaoHaoDaoJu || item.Type == ItemType.ZhanLue_XiaoHaoDaoJu)
            {
                continue;
            }
            // If no item matches, indexFinded stays 0; if more than one matches, the last one
            // found wins.
            if (item.ID == (int)daoJuID)
            {
                indexFinded = i;
            }
            ++i;
        }
        // With no visible items or only one, there is no range to scroll, and returning here also
        // avoids dividing by zero.
        if (i==0 || i == 1)
        {
            return 0;
        }
        // The position becomes a 0 to 1 scroll fraction. For example, 5 visible items with the
        // match at index 2 gives 2 / 4 = 0.5.
        return indexFinded/(i-1);
    }
}
