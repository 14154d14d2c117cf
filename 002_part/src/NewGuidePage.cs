/*
 * Shows one tutorial step as an overlay on the current page and advances a shared static step
 * counter when the step is dismissed. checkGuide is the entry point: a step whose number is a
 * multiple of 100 starts a guide and may first be reported to the server. checkGuide2 creates an
 * overlay only when the requested step equals curGuideType. init stores the button, finish
 * callback and parameters, and Start then builds the background, the text box and an arrow from a
 * JSON string-table entry. Every dismissal goes through SetGuideDisable, which moves to the next
 * step, runs the callback and destroys the overlay.
 */
using UnityEngine;
using System;
using LitJson;
using System.Xml.Serialization;

public class NewGuidePage : MyPanelBase
{
    /// <summary>
    /// Values are step numbers compared with curGuideType. Guides start at 0, 100, 200 and 300 and
    /// each following member is one higher, so SetGuideDisable's +1 walks a guide in declaration
    /// order until a GuideStepN_End value.
    /// </summary>
    public enum GuideType
    {
        //引导1  
        ZhuYe_HuanYing,         //主页换英
        ZhuYe_ZhaoMu,           //主页招募
        ZhaoMu_ZhaoMuPage,      //招募到招募界面
        WuJiang_ShuXing,        //武将打开属性
        ZhaoMu_ShiLianZhao,     //试炼召唤
        ZhuYe_TiShiZhuJiang1,
        ZhuYe_TiShiZhuJiang2,
        ZhuYe_TiShiZhuJiang3,
        ZhuYe_TiShiZhuJiang,
        BianDui_ZiDongShengCheng,   //编队自动生成    
        BianDui_QueRen,             //编队确认        
        BianduiZhanli,              //编队战力        
        ZhuYe_RenWu,                //主页任务        
        RenWu_LieBiao_ZhiXing,      //任务列表执行    
        RenWu_HuoDeYinLiang,        //任务领取银两    
        Renwu_PengDaoKaPai,         //碰到卡牌        
        RenWu_HuoDeWuJiang,         //任务领取武将    
        ZhuYe_QiangHua,             //主页强化        
        QiangHua_FuKa_XuanZe,       //强化附卡选择    
        QiangHua_FuKa_QiangHua,     //强化附卡确认    
        QiangHua_YuLan_AnNiu,       //强化预览        
        QiangHua_WujiangUpdate,     //强化武将强化    
        QiangHua_FanHuiZhuYe,       //强化返回主页    
        Zhanli,                     //战力增加        
        XinShouLiBao,               //主页新手礼包
        LiBao_Page,                 //礼包界面        
        Huanhui_Zhuye,             //幻惑条和战力按钮
        JunShiZuiYan,    
        GuideStep1_End,     
        //引导2
        ZhuYe_TaoFa_JieShao = 100,                          //主页按钮特效，太方设置提示
        ZhuYe_TaoFa_AnNiu ,                                 //主页按钮
        TaoFa_ChuZheng ,                                    //出征按钮
        TaoFa_JieShao1 ,                                    //太方页面介绍按钮
        TaoFa_JieShao2 ,                                    //太方页面介绍按钮
        TaoFa_GongCheng_JinRu,                              //太方攻城按钮
        TaoFa_GongCheng_JieShao1,                           //讨伐攻城介绍
        TaoFa_GongCheng_JieShao2,                           //讨伐攻城介绍
        GuideStep2_End,                                     //引导2完
        ZhuYe_JingJiChang   = 200,    //主页按钮特效，竞技场设置提示
        JingJiChang_JieShao             ,   //竞技场介绍
        JingJiChang_TuiChu              ,   //竞技场退出
        GuideStep3_End                  ,
        ZhuYe_ChiBi         = 300,   //主页按钮特效，赤壁设置提示
        ChiBi_ZhanChang           ,   //进入赤壁 战场
        TiaoZhan_DiJiangChuXian   ,   //赤壁战场地将出现
        TiaoZhan_TiShi_1          ,   //地将我全都要提示
        TiaoZhan_TiShi_2          ,   //基础武将属性提示
        GuideStep4_End            ,   //引导4完
        GuideStep5_End            ,   //引导5完
        Max,
        // named by pages outside the five guides above; no step leads to them
        TaoFa_GongCheng_ChengZhu,
        TaoFa_GongCheng_ChengZhu_follow,
        TaoFa_GongCheng_MiaoQian,
        EquipHighest,
    }


    public static bool isFullScreenInput = false;       //是否全屏监控事件
    public static bool isGuiding = false;               //是否正在引导过程
    /// <summary>
    /// Shared by all overlays. An overlay is created only when its step equals this value, and the
    /// value is set by start steps and by SetGuideDisable.
    /// </summary>
    public static int curGuideType = 0;                 //当前引导到第几步
    private bool fullTime = false;
    private static bool test = false;

    /// <summary>
    /// Clears the guiding flag and rewinds to step 0, leaving isFullScreenInput as it is.
    /// </summary>
    public static void reset()
    {
        isGuiding = false;
        curGuideType = 0;
    }
    /// <summary>
    /// Returns true when a step was or will be shown. For a start step the player's Guide table
    /// decides: an absent key sends a request, shows the step from the response callback and
    /// returns true at once; a present key returns false. Other steps go straight to checkGuide2.
    /// </summary>
    public static bool checkGuide(PageBase parent, GuideType guidType, UIButton button = null, Action finishAction = null, params object[] prms)
    {
        if ((int)guidType % 100 == 0)
        {
            if (GameDataMng.UserInfo.Guide.ContainsKey((int)guidType) == false)
            {
                test = true;
                WebRequestHelper.NewGuideOpen(guidType, (msg) =>
                    {
                        checkGuide2(parent, guidType, button, finishAction, prms);
                    });
                return true;
            }
        }
        else
        {
            return checkGuide2(parent, guidType, button, finishAction, prms);
        }
        return false;
    }
    public static bool checkGuide2(PageBase parent, GuideType guidType, UIButton button, Action finishAction, params object[] prms)
    {
        
        if ((int)guidType % 100 == 0) { //每一步的起始编号一定是 100的倍数，所以100的倍数都会更新当前引导步骤
            curGuideType = (int)guidType;
        }
        // A non-start step is shown only if the previous step moved curGuideType to it; a call out
        // of order creates nothing and returns false.
        if (curGuideType == (int)guidType)
        {
            // 23 is GuideType.Zhanli by declaration order.
            if (curGuideType == 23)
            {
                isFullScreenInput = true;
            }

            // Parented to the current page at local z -500 with identity rotation and unit scale,
            // so the overlay sits in front of that page and is destroyed along with it.
            GameObject go = new GameObject();
            go.name = typeof(NewGuidePage).Name;
            go.gameObject.transform.parent = PagesRoot.instance.CurPage.gameObject.transform;
            go.gameObject.transform.localPosition = new Vector3(0, 0, -500);
            go.gameObject.transform.localRotation = Quaternion.identity;
            go.gameObject.transform.localScale = Vector3.one;
            NewGuidePage newGuidePage = go.AddComponent<NewGuidePage>();
            // init runs right after AddComponent, before Unity calls Start, so the fields Start
            // reads are already set.
            newGuidePage.init(guidType, button, finishAction, prms);
            return true;
        }
        return false;
    }


    protected virtual void Update()
    {
    }



    public GuideType guidType;

    UIButton button;
    Action finishAction;
    object[] prms;
    public void init(GuideType guidType, UIButton button, Action finishAction, params object[] prms)
    {
        this.guidType = guidType;
        this.button = button;
        this.finishAction = finishAction;
        this.prms = prms;
        if (this.prms.Length > 0)
        {
            
        }
        if ((int)guidType % 100 == 0)
        {
            isGuiding = true;//每一步的起始编号一定是 100的倍数，所以100的倍数都会更新当前引导步骤
        }
    }

    /// <summary>
    /// With no string-table entry for "GT_" plus the step name, only a fully transparent
    /// click-anywhere background is made. Otherwise the entry is parsed as OneGuideInfo and sets
    /// the dim level, box position, text, continue animation and arrow.
    /// </summary>
    public override void Start()
    {
        base.Start();
        if ((int)guidType % 100 == 0)
        {
            isGuiding = true;
        }
        string s = edStr.Inst.GetStr("GT_" + guidType.ToString());
        if (s == null)
        {
            createBG(0.0f, null);
        }
        else
        {
            // Fields missing from the JSON keep their defaults, so pos stays 10 and dir stays 0,
            // which still draws an arrow when a button is given.
            OneGuideInfo info = JsonMapper.ToObject<OneGuideInfo>(s);
            createBG(0.5f, info);

            MyPanelBase root = CreatePanel<MyPanelBase>(transform, new Vector3(info.posX, info.pos, -10));
            root.gameObject.name = "infoRoot";

            if (info.text != string.Empty)
            {
                //上框
                Goblin toprightNormal = Goblin.CreateSimple(root.transform, new Vector3(-1, -23.0f), "Help/kongkongkuang", null);

                createText(toprightNormal.gameObject, new Vector3(-35.58993f, -8.402798f, -2), info.text);
                // A non-zero jixuIcon adds an animation whose callback is SetGuideDisable, giving
                // a second way to finish the step.
                if (info.jixuIcon != 0)
                {
                    ComUICtrl.CreateTexturesAnimation(
                            root.gameObject, 
                            new Vector3(31, -49, 0f),
                            "Help/jixu",
                            5,
                            2,
                            true,
                            string.Empty,
                            SetGuideDisable
                            );
                }
            }
            if (this.button != null)
            {
                // dir -1 suppresses the arrow; other values turn it in quarter turns.
                if (info.dir != -1)
                {
                    addArrowToButton(transform, button, info.dir, -5);
                }
            }
        }
    }

    /// <summary>
    /// Turns the arrow root by 90 × dir degrees about z and offsets the arrow down in that turned
    /// frame: 25 units for even dir, 30 for odd. For example, dir 1 turns it 90 degrees and uses
    /// 30.
    /// </summary>
    public static void addArrowToPos(Transform parent, Vector3 pos, int dir)
    {
        MyPanelBase arrowRoot = CreatePanel<MyPanelBase>(parent, pos);
        arrowRoot.gameObject.name = "arrows";
        arrowRoot.transform.Rotate(new Vector3(0, 0, 90 * dir));

        Goblin arrow = Goblin.CreateSimple(arrowRoot.transform, Vector3.down * (dir%2 == 0 ? 25 : 30), "Help/jiantou", null);
        arrow.gameObject.AddComponent<ArrowAutoMove>();
    }
    public static void addArrowToButton(Transform parent, UIButton button, int dir, int z = -5)
    {
        MyPanelBase arrowRoot = CreatePanel<MyPanelBase>(parent, Vector3.forward * z);
        arrowRoot.gameObject.name = "arrows";
        // Takes the button's world x and y but keeps the root's own z, so the arrow stays at the
        // depth given by z.
        arrowRoot.transform.position = new Vector3(button.transform.position.x, button.transform.position.y, arrowRoot.transform.position.z);
        arrowRoot.transform.Rotate(new Vector3(0, 0, 90 * dir));

        Goblin arrow = Goblin.CreateSimple(arrowRoot.transform, Vector3.down * (dir % 2 == 0 ? 25 : 30), "Help/jiantou", null);
        arrow.gameObject.AddComponent<ArrowAutoMove>();
    }

    private bool useBigBox(string s)
    {
        return s.Length > 60;
    }

    public class MyRectClass
    {
        public float x;
        public float y;
        public float width;
        public float height;
    }

    /// <summary>
    /// Filled by LitJson from the step's string-table entry, matched by field name.
    /// </summary>
    public class OneGuideInfo
    {
        public string title;                //标题
        public string text;                 //介绍文本
        public float posX;                  //介绍框 在屏幕中的x位置
        public float pos = 10f;             //介绍框 在屏幕中的y位置
        public int dir;                     //箭头方向
        public int jixuIcon;                //继续属性
        public MyRectClass rect;            //圈里部分是否可点
    }

    /// <summary>
    /// Three layouts. With no button and no rect: one full-screen blocker dimmed by blackAlpha that
    /// finishes the step on any click. With a rect: a non-reacting area and a highlight circle over
    /// it, then a transparent full-screen blocker that finishes the step. With a button: a
    /// clickable area over it. Rect y is the top edge.
    /// </summary>
    private void createBG(float blackAlpha, OneGuideInfo info)
    {
        //黑色半诱明
        float _blackAlpha = blackAlpha;

        float width = 640 / UIManager.ScreenPos2LocalPos;
        float height = 960 / UIManager.ScreenPos2LocalPos;
        if (button == null)
        {
            if (info == null || info.rect == null)
            {
                ComUICtrl.CreateBGButton(
                gameObject,
                new Rect(-width / 2, height / 2, width, height),
                SetGuideDisable, _blackAlpha);
            }
            else
            {
                MyRectClass r = info.rect;
                UIButton bg = ComUICtrl.CreateBGButton(
                    gameObject,
                    new Rect(r.x - r.width / 2, r.y + r.height / 2, r.width, r.height),
                    null, 0);
                // The circle sprite is scaled by the rect's diagonal divided by 40; a 30 × 40 rect
                // has diagonal 50 and scale 1.25.
                float _r = (float)Math.Sqrt(r.width * r.width + r.height * r.height);
                float _d = _r / 40;
                Goblin anniu_quan = Goblin.CreateSimple(
                    transform,
                    new Vector3(
                        r.x,
                        r.y,
                        -4),
                    "comm/quan");
                anniu_quan.setShader("Custom/TransparentAdd");
                anniu_quan.SetCellColor(new Color(0.22f, 0.22f, 0.22f), 0, 0);
                anniu_quan.transform.localScale = new Vector3(_d, _d, 1);

                ComUICtrl.CreateBGButton(
                    gameObject,
                    new Rect(-width / 2, height / 2, width, height),
                    SetGuideDisable, 0.0f);
            }
        }
        else
        {
            // Here the y is the top edge (y + height / 2), as in the rect branch above.
            ComUICtrl.CreateBGButton(
                gameObject,
                new Rect(
                    button.transform.position.x - button.width / 2,
                    button.transform.position.y + button.height / 2,
                    button.width,
                    button.height),
                () =>
                {
                    // Combining the delegates runs the button's callback first and SetGuideDisable
                    // second; if the button has no callback, the combination is just
                    // SetGuideDisable.
                    Action callBack = this.button.ButtonCallBack + SetGuideDisable;
                    callBack();
                }, 0.0f);
            // For the Huanhui_Zhuye step no circle or shadow is drawn, only the clickable area
            // over the button.
            if (curGuideType != (int)GuideType.Huanhui_Zhuye)
            {
                float r = (float)Math.Sqrt(button.width * button.width + button.height * button.height);
                float d = r / 40;
                Vector3 anniu_quan_pos = button.transform.position; anniu_quan_pos.z = -4;
                Goblin anniu_quan = Goblin.CreateSimple(
                    transform,
                    anniu_quan_pos,
                    "comm/quan");
                anniu_quan.setShader("Custom/TransparentAdd");
                anniu_quan.SetCellColor(new Color(0.22f, 0.22f, 0.22f), 0, 0);
                anniu_quan.transform.localScale = new Vector3(d, d, 1);


                ImageButton img = ComUICtrl.CreatBlackBg(gameObject, new Vector3(0, 0, 3), 20f, 30f, 1f);
                img.name = "shadow";
                img.setColor(new Color(1, 1, 1, 0.2f));
            }
        }
    }

    /// <summary>
    /// The next step is this overlay's type plus one. For example, TaoFa_GongCheng_JieShao2 (107)
    /// becomes 108, GuideStep2_End, which also clears isGuiding.
    /// </summary>
    private void SetGuideDisable()
    {
        curGuideType = (int)(guidType + 1);
        if (curGuideType == (int)GuideType.GuideStep1_End ||
            curGuideType == (int)GuideType.GuideStep2_End ||
            curGuideType == (int)GuideType.GuideStep3_End ||
            curGuideType == (int)GuideType.GuideStep4_End ||
            curGuideType == (int)GuideType.GuideStep5_End ) {
            isGuiding = false;
        }

        if (finishAction != null)
        {
            finishAction();
            // Cleared after the call, so a second dismissal of the same overlay cannot run it
            // again.
            finishAction = null;
        }
        try
        {
            DestroySelf();
        }
        catch (Exception e)
        {
            MyDebug.LogError(e.Message);
        }
    }

    private string[] getTextArr(string buf)
    {
        return buf.Split('\n');
    }


    UIListItemContainer createTextListItem(string msg)
    {
        UIListItemContainer lic =  
            ComUICtrl.CreateComponent<UIListItemContainer>(
                null, 
                Vector3.zero );
        createText(lic.gameObject, new Vector3(-34, 3.2f, 0), msg);
        return lic;
    }
    const int TextWidth = 71;
    /// <summary>
    /// Prefixes a black colour tag to the message, wraps it at TextWidth and sets the material's
    /// _OLColor to white.
    /// </summary>
    SpriteText createText(GameObject parent, Vector3 pos, string msg)
    {
        SpriteText ret = ComUICtrl.CreatText(
            parent,
            pos,
            "text",
            "[#000000]" + msg,
            Color.white,
            FontSize.BIG,
            SpriteText.Anchor_Pos.Upper_Left,
            SpriteText.Alignment_Type.Left,
            TextWidth,
            0);
        Material mat = ret.GetComponent<MeshRenderer>().material;
        mat.SetColor("_OLColor", Color.white);
        return ret;
    }


    private void triggerButtonWithGuide()
    {
        Action callBack = this.button.ButtonCallBack + SetGuideDisable;
        callBack();
    }




}
