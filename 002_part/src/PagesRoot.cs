/*
 * Keeps one stack of UI pages under a single root. Pages are new child GameObjects with a PageBase
 * component; pushing one disables the previous top, and popping or removing one re-enables the new
 * top. The static instance is set once by CreatePageRoot, which has to run before any static
 * CreatePage call, and that same call also builds black bands outside a 640 by 960 central area.
 * SetBG builds top, center and bottom background sprites from two y bounds, and does nothing when
 * called again with the same name and bounds.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PagesRoot : UIPanel
{
    /// <summary>
    /// Set in CreatePageRoot to the MainMenuMeths component, so every static helper below works
    /// through this one object.
    /// </summary>
    public static PagesRoot instance = null;

    /// <summary>
    /// The top of the stack is the current page; the stack is created only in CreatePageRoot.
    /// </summary>
    Stack<PageBase> pageStack;

    #region BG

    /// <summary>
    /// The last arguments given to SetBG, kept so a repeat call with identical values can return
    /// early.
    /// </summary>
    int m_BG_Top_Y;
    int m_BG_Botton_Y;
    string m_BG_Name;
    /// <summary>
    /// The top and bottom sprites are created on first need, then reused and only hidden or shown;
    /// the center Goblin is destroyed and rebuilt on every call that gets past the early return.
    /// </summary>
    AsyncTextureSprite m_bgTop;
    Goblin m_bgCenter;
    AsyncTextureSprite m_bgBottom;

    public void SetBG(string BGName, int top_y, int bottom_y)
    {
        // A null name returns at once and leaves the current background untouched.
        if (BGName == null || (BGName.Equals(m_BG_Name) && m_BG_Top_Y == top_y && m_BG_Botton_Y == bottom_y)) {
            return;
        }
        string texName = "CommonBg/LoadingUIBG";
        m_BG_Name = BGName;
        m_BG_Top_Y = top_y;
        m_BG_Botton_Y = bottom_y;
        // The top strip exists only while top_y < 480. For top_y 240: y = (480 + 240) / 2 / 1.6 /
        // 480 * 320 = 150, and the source rect covers rows 0 to 240 of the texture.
        if (top_y < 480) {
            Vector3 pos = new Vector3(0, (480 + top_y) / 2f * 1f / 1.6f / 480 * 320, -190);
            Rect rect = new Rect(0, 0, 640, 480 - top_y);
            if (m_bgTop != null) {
                m_bgTop.gameObject.SetActive(true);
                m_bgTop.setDynamicTexture(texName, rect);
                m_bgTop.transform.localPosition = pos;
            } else {
                m_bgTop = ComUICtrl.CreateAsyncTextureSprite(gameObject, pos, texName, rect);
                m_bgTop.setColor(Color.white, 0);
                m_bgTop.gameObject.name = "BG_Top";
            }
        } else {
            if (m_bgTop != null) {
                m_bgTop.gameObject.SetActive(false);
            }
        }
        // Mirrors the top strip. For bottom_y -240: y = (-480 - 240) / 2 / 1.6 / 480 * 320 = -150,
        // and the rect starts at 480 - (-240) = 720 with height 240.
        if (bottom_y > -480) {
            Vector3 pos = new Vector3(0, (-480 + bottom_y) / 2f * 1f / 1.6f / 480 * 320, -290);
            Rect rect = new Rect(0, 480 - bottom_y, 640, bottom_y - -480);
            if (m_bgBottom != null) {
                m_bgBottom.gameObject.SetActive(true);
                m_bgBottom.setDynamicTexture(texName, rect);
                m_bgBottom.transform.localPosition = pos;
            } else {
                m_bgBottom = ComUICtrl.CreateAsyncTextureSprite(gameObject, pos, texName, rect);
                m_bgBottom.setColor(Color.white, 0);
                m_bgBottom.gameObject.name = "BG_Bottom";
            }
        } else {
            if (m_bgBottom != null) {
                m_bgBottom.gameObject.SetActive(false);
            }
        }
        {
            // The center piece spans the band between the two bounds. For top 240 and bottom -240
            // it sits at y 0 and uses rect (0, 240, 640, 480).
            Vector3 pos = new Vector3(0, (top_y + bottom_y) / 2f * 1f / 1.6f / 480 * 320, 20);
            Rect rect = new Rect(0, 480 - top_y, 640, top_y - bottom_y);
            if (m_bgCenter) {
                GameObject.Destroy(m_bgCenter.gameObject);
            }
            // These two names use predefined Goblin info and ignore the computed rect. Any other
            // name is treated as a sprite path and cut with that rect.
            if (m_BG_Name.Equals("Help/HelpBG") || m_BG_Name.Equals("LookPlayerInfoPage/playerbg")) {
                GB_Goblin_Info gbd_temp = null;
                if (m_BG_Name.Equals("Help/HelpBG")) {
                    gbd_temp = gbd_Help.HelpBG;
                } else if (m_BG_Name.Equals("LookPlayerInfoPage/playerbg")) {
                    gbd_temp = gbd_LookPlayerInfoPage.playerbg;
                }
                m_bgCenter = Goblin.Create(transform, "MainBG", pos, gbd_temp);
            } else {
                m_bgCenter = Goblin.CreateSimple(transform, pos, m_BG_Name, rect, GBE_Anchor.MiddleCenter);
            }
            // A fade-in time of 0 makes the new center show at once when the background changes.
            m_bgCenter.SetFadeInTime(0);
        }
    }

    #endregion BG

    public PageBase CurPage {
        get {
            // Returns null on an empty stack instead of throwing.
            if (pageStack.Count > 0)
                return pageStack.Peek();
            return null;
        }
    }

    public void DelOtherStack()
    {
        if (pageStack.Count > 0) {
            // Keeps only the current page: it is taken off first, every other page is destroyed,
            // and then it is pushed back. That push calls its OnPageEnable a second time.
            var page = pageStack.Pop();
            ClearStack();
            PushPage(page);
        } else {
            MyDebug.LogError("No page in Stack");
        }
    }

    public void PushPage(PageBase page)
    {
        // The outgoing top gets OnPageDisable before the new page is pushed, so exactly one page
        // has been enabled last.
        if (pageStack.Count > 0) {
            PageBase tempPage = pageStack.Peek();
            tempPage.OnPageDisable();
        }
        pageStack.Push(page);
        page.OnPageEnable();
    }

    public PageBase PopPage()
    {
        if (pageStack.Count > 0) {
            // The popped page is only removed from the stack, not destroyed. Callers such as
            // CreatePage with bReplace destroy it themselves.
            PageBase tempPage = pageStack.Pop();
            if (pageStack.Count > 0) {
                PageBase showPage = pageStack.Peek();
                showPage.OnPageEnable();
            }
            return tempPage;
        } else {
            Debug.LogError("No Page to pop now!");
            return null;
        }
    }

    public void RemovePage(PageBase page)
    {
        // Does nothing when the page is not on the stack. Otherwise every page above it is
        // destroyed too, so removing a page buried under two others destroys three pages.
        if (pageStack.Contains(page)) {
            PageBase tempPage = pageStack.Pop();
            while (tempPage != page) {
                tempPage.DestroySelf();
                tempPage = pageStack.Pop();
            }
            tempPage.DestroySelf();

            // The new top is re-enabled after the removal, the same way PopPage does it.
            if (pageStack.Count > 0) {
                PageBase showPage = pageStack.Peek();
                showPage.OnPageEnable();
            }
        }
    }

    /// <summary>
    /// 清空栈
    /// </summary>
    public void ClearStack()
    {
        // Destroys every page without calling OnPageDisable, and leaves the stack empty.
        while (pageStack.Count > 0) {
            PageBase tempPage = pageStack.Pop();
            tempPage.DestroySelf();
        }
    }

    public static T CreatePageAtRoot<T>() where T : PageBase
    {
        // A loading page first makes MainMenuMeths.Inst destroy the in-game UI, and only then
        // clears the stack.
        if (typeof(T) == typeof(LoadingUIMeths)) {
            MainMenuMeths.Inst.DestroyInGameUI();
        }
        instance.ClearStack();
        return CreatePage<T>();
    }

    public static T CreatePage<T>(bool bReplace = false) where T : PageBase
    {
        // With bReplace set, the current page is popped and destroyed, so the new page takes its
        // slot instead of stacking on top of it. On an empty stack the flag is ignored.
        if (bReplace && instance.pageStack.Count > 0) {
            PageBase other = instance.PopPage();
            other.DestroySelf();
        }
        // Runs on every page creation, before the new page loads anything of its own.
        Resources.UnloadUnusedAssets();
        MyDebug.Log(":::::::::::CreatePage::::::::::::::::" + typeof(T).Name);
        GameObject obj = new GameObject();
        obj.name = typeof(T).Name;
        obj.transform.parent = instance.transform;
        obj.transform.localPosition = Vector3.zero;
        obj.transform.localRotation = Quaternion.identity;
        obj.transform.localScale = Vector3.one;
        // Unity runs the new component's Start later, not inside AddComponent. A caller can still
        // configure the returned page, as ShaiXuanPaiXu.init expects, before that page builds its
        // UI.
        T page = obj.AddComponent<T>();
        // PushPage calls OnPageEnable on the new page before its Start has run.
        instance.PushPage(page);
        return page;
    }

    public static PagesRoot CreatePageRoot<T>(GameObject parent) where T : PageBase
    {
        // Only the first call builds the root. Later calls return the existing instance and ignore
        // both T and parent.
        if (instance == null) {
            GameObject page = new GameObject {
                name = "PagesRoot",
                transform = {
                    parent = parent.transform,
                    localPosition = new Vector3(0, 0, 0),
                    localRotation = Quaternion.identity,
                    localScale = Vector3.one
                }
            };
            // The MainMenuMeths component serves as both MainMenuMeths.Inst and
            // PagesRoot.instance. The stack must exist before CreatePage<T> pushes the first page.
            var meth = page.AddComponent<MainMenuMeths>();
            MainMenuMeths.Inst = meth;
            instance = MainMenuMeths.Inst;
            instance.pageStack = new Stack<PageBase>();

            CreatePage<T>();

            createBlackRect();
        }
        return instance;
    }

    static void createBlackRect()
    {
        // Sizes of the full covered area. The bands fill what lies outside the central 640 by 960
        // region, and every size is divided by UIManager.ScreenPos2LocalPos.
        float w = 960f;
        float h = 1280f;

        // 上部
        GameObject go = new GameObject("BlackRect");
        // Parented to the main camera, 50 units past its near plane, so the bands move with the
        // camera instead of with the page tree.
        go.transform.parent = Camera.mainCamera.gameObject.transform;
        go.transform.localPosition = Vector3.forward * (Camera.mainCamera.near + 50f);

        // The top band is full width, and its height is (1280 - 960) / 2 = 160 before scaling.
        // Each band is a background button with no callback plus a decorative sprite.
        UIButton backGround1 =
        ComUICtrl.CreateBGButton(go, new Rect(-w / UIManager.ScreenPos2LocalPos / 2,
                                                   h / UIManager.ScreenPos2LocalPos / 2,
                                                   w / UIManager.ScreenPos2LocalPos,
                                                   (h - 960) / UIManager.ScreenPos2LocalPos / 2), null, 1f);

        Goblin backGround1_1 = Goblin.CreateSimple(go.transform, new Vector3(0, 111.632f, -2f), "comm/extra_top", null, GBE_Anchor.MiddleCenter);

        UIButton backGround2 =
        ComUICtrl.CreateBGButton(go, new Rect(-w / UIManager.ScreenPos2LocalPos / 2,
                                                   -960 / UIManager.ScreenPos2LocalPos / 2,
                                                   w / UIManager.ScreenPos2LocalPos,
                                                   (h - 960) / UIManager.ScreenPos2LocalPos / 2), null, 1f);

        Goblin backGround2_1 = Goblin.CreateSimple(go.transform, new Vector3(0, -111.632f, -2f), "comm/extra_top", null, GBE_Anchor.MiddleCenter);
        // The bottom band reuses the top sprite, rotated 180 degrees.
        backGround2_1.transform.Rotate(0, 0, 180);

        // 两侧
        UIButton backGround3 =
        ComUICtrl.CreateBGButton(go, new Rect(-w / UIManager.ScreenPos2LocalPos / 2,
                                                   h / UIManager.ScreenPos2LocalPos / 2,
                                                   (w - 640) / UIManager.ScreenPos2LocalPos / 2,
                                                   h / UIManager.ScreenPos2LocalPos), null, 1f);

        // The side bands are each (960 - 640) / 2 = 160 wide before scaling and span the full
        // height. The left band starts at -w/2 and the right band at 640/2.
        Goblin backGround3_1 = Goblin.CreateSimple(go.transform, new Vector3(-71.23732f, 0, -2f), "comm/extra_side", null, GBE_Anchor.MiddleCenter);

        UIButton backGround4 =
        ComUICtrl.CreateBGButton(go, new Rect(640f / UIManager.ScreenPos2LocalPos / 2,
                                                   h / UIManager.ScreenPos2LocalPos / 2,
                                                   (w - 640) / UIManager.ScreenPos2LocalPos / 2,
                                                   h / UIManager.ScreenPos2LocalPos), null, 1f);

        Goblin backGround4_1 = Goblin.CreateSimple(go.transform, new Vector3(71.23732f, 0, -2f), "comm/extra_side", null, GBE_Anchor.MiddleCenter);
    }

    void OnDestroy()
    {
        // Only logs the destruction; the static instance is not reset here.
        MyDebug.Log("PagesRoot.OnDestroy");
    }
}
