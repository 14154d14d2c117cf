// Stand-in for EZ GUI's UIScrollList, UIListItemContainer and IUIListObject (the game's customised
// build, with the virtual list of UIListObjectProxy rows, ClearList(), ScrollToItem(int),
// AutoScrolling/IsScrolling/ListMoved). The list keeps its items in order, numbers them, parents
// them under itself and keeps a scroll position from 0 (first item) to 1 (last item).
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

public interface IUIListObject : IUIObject
{
    int Index { get; set; }
    void SetList(UIScrollList list);
    UIScrollList GetScrollList();
}

public class UIListItemContainer : MonoBehaviour, IUIListObject
{
    protected bool m_started;
    protected int m_index;
    protected UIScrollList m_list;

    public UIListItemContainer()
    {
    }

    public int Index
    {
        get { return m_index; }
        set { m_index = value; }
    }

    protected virtual void Awake()
    {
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

    public void SetList(UIScrollList list)
    {
        m_list = list;
    }

    public UIScrollList GetScrollList()
    {
        return m_list;
    }

    // Makes a control part of this item (EZ GUI moves it under the container).
    public void AddChild(GameObject go)
    {
        go.transform.parent = transform;
    }

    public virtual bool GotFocus()
    {
        return false;
    }

    public virtual void OnInput(POINTER_INFO ptr)
    {
    }
}

// The data side of a row of a virtual list: several proxies share one implementation row, and
// the proxy linked last is the one the row shows.
public class UIListObjectProxy : IUIListObject
{
    static readonly ConditionalWeakTable<IUIListObject, UIListObjectProxy> linkedProxy = new ConditionalWeakTable<IUIListObject, UIListObjectProxy>();

    protected IUIListObject m_UIListObjImp;
    protected int m_index;
    protected UIScrollList m_list;

    public int Index
    {
        get { return m_index; }
        set { m_index = value; }
    }

    public GameObject gameObject
    {
        get { return m_UIListObjImp == null ? null : m_UIListObjImp.gameObject; }
    }

    public bool CurrentLinked
    {
        get
        {
            UIListObjectProxy linked;
            return m_UIListObjImp != null && linkedProxy.TryGetValue(m_UIListObjImp, out linked) && linked == this;
        }
    }

    public void SetImplement(IUIListObject imp)
    {
        m_UIListObjImp = imp;
    }

    public IUIListObject GetImplement()
    {
        return m_UIListObjImp;
    }

    // Shows this proxy on its row: the row takes the proxy's index and the proxy fills it in.
    public void LinktoImp()
    {
        linkedProxy.AddOrUpdate(m_UIListObjImp, this);
        m_UIListObjImp.Index = m_index;
        OnPrepareItem();
    }

    protected virtual void OnPrepareItem()
    {
    }

    public void SetList(UIScrollList list)
    {
        m_list = list;
        if (m_UIListObjImp != null)
            m_UIListObjImp.SetList(list);
    }

    public UIScrollList GetScrollList()
    {
        return m_list;
    }

    public bool GotFocus()
    {
        return false;
    }

    public void OnInput(POINTER_INFO ptr)
    {
        if (m_UIListObjImp != null)
            m_UIListObjImp.OnInput(ptr);
    }
}

public class UIScrollList : MonoBehaviour, IUIObject
{
    public enum ORIENTATION
    {
        HORIZONTAL,
        VERTICAL,
        VERTILCAL = VERTICAL, Vertical = VERTICAL
    }

    public Vector2 viewableArea;
    public ORIENTATION orientation = ORIENTATION.VERTICAL;
    public float itemSpacing;
    public float dragThreshold = 5f;
    public bool snap;
    public bool touchScroll = true;

    protected List<IUIListObject> items = new List<IUIListObject>();
    // A scroll in progress goes from scrollFrom to scrollTo between these times.
    float scrollFrom, scrollTo, scrollStartTime, scrollEndTime;
    protected bool m_isScrolling;
    protected bool m_listMoved;

    public int Count
    {
        get { return items.Count; }
    }

    public float ScrollPosition
    {
        get
        {
            float now = Time.time;
            if (now >= scrollEndTime || scrollEndTime <= scrollStartTime)
                return scrollTo;
            return scrollFrom + (scrollTo - scrollFrom) * (now - scrollStartTime) / (scrollEndTime - scrollStartTime);
        }
        set { ScrollListTo(value); }
    }

    public bool AutoScrolling
    {
        get { return Time.time < scrollEndTime; }
    }

    // Set while the player drags the list, and after a drag past dragThreshold; nobody drags here.
    public bool IsScrolling
    {
        get { return m_isScrolling; }
    }

    public bool ListMoved
    {
        get { return m_listMoved; }
    }

    protected virtual void Start()
    {
    }

    public virtual bool GotFocus()
    {
        return false;
    }

    public virtual void OnInput(POINTER_INFO ptr)
    {
    }

    public IUIListObject AddItem(GameObject itemGO)
    {
        IUIListObject item = itemGO.GetComponent<UIListItemContainer>();
        AddItem(item);
        return item;
    }

    public void AddItem(IUIListObject item)
    {
        InsertItem(item, items.Count);
    }

    public void AddProxyItem(UIListObjectProxy proxy)
    {
        InsertItem(proxy, items.Count);
    }

    public void InsertItem(IUIListObject item, int position)
    {
        items.Insert(position, item);
        item.SetList(this);
        if (item.gameObject != null && item.gameObject.transform.parent != transform)
            item.gameObject.transform.parent = transform;
        // The customised list starts an item as it takes it in, so the caller can fill its controls at once.
        UIListItemContainer container = item as UIListItemContainer;
        if (container != null)
            container.Start();
        Renumber(position);
    }

    public IUIListObject GetItem(int index)
    {
        if (index < 0 || index >= items.Count)
            return null;
        return items[index];
    }

    public void RemoveItem(int index, bool destroy, bool doEasing)
    {
        if (index < 0 || index >= items.Count)
            return;
        IUIListObject item = items[index];
        items.RemoveAt(index);
        if (destroy)
            DestroyItem(item);
        Renumber(index);
    }

    public void ClearList()
    {
        ClearList(false);
    }

    // Destroying also destroys the rows that proxies showed on, once each.
    public void ClearList(bool destroy)
    {
        if (destroy)
        {
            HashSet<GameObject> destroyed = new HashSet<GameObject>();
            foreach (IUIListObject item in items)
                if (item.gameObject != null && destroyed.Add(item.gameObject))
                    DestroyItem(item);
        }
        items.Clear();
        scrollFrom = scrollTo = 0;
        scrollEndTime = scrollStartTime;
    }

    void DestroyItem(IUIListObject item)
    {
        if (item.gameObject != null)
            Destroy(item.gameObject);
    }

    void Renumber(int from)
    {
        for (int i = from; i < items.Count; i++)
        {
            items[i].Index = i;
            UIListObjectProxy proxy = items[i] as UIListObjectProxy;
            if (proxy != null && proxy.CurrentLinked)
                proxy.GetImplement().Index = i;
        }
    }

    public void ScrollListTo(float pos)
    {
        scrollFrom = scrollTo = Mathf.Clamp(pos, 0f, 1f);
        scrollEndTime = scrollStartTime = Time.time;
        LinkVisibleProxies();
    }

    public void ScrollToItem(int index)
    {
        ScrollToItem(index, 0f);
    }

    // Scrolls so the item is at the scroll position's place, over scrollTime seconds.
    public void ScrollToItem(int index, float scrollTime)
    {
        if (index < 0 || index >= items.Count)
            return;
        float target = items.Count > 1 ? (float)index / (items.Count - 1) : 0f;
        scrollFrom = ScrollPosition;
        scrollTo = target;
        scrollStartTime = Time.time;
        scrollEndTime = scrollStartTime + scrollTime;
        LinkVisibleProxies();
    }

    // Proxies from the item at the target position on (and before it, at the list's end) are
    // linked to their rows, as long as no row is taken twice: the rows are what the list shows.
    void LinkVisibleProxies()
    {
        int first = Mathf.RoundToInt(scrollTo * (items.Count - 1));
        HashSet<IUIListObject> rowsUsed = new HashSet<IUIListObject>();
        for (int step = 1; step >= -1; step -= 2)
            for (int i = step > 0 ? first : first - 1; i >= 0 && i < items.Count; i += step)
            {
                UIListObjectProxy proxy = items[i] as UIListObjectProxy;
                if (proxy == null)
                    continue;
                if (proxy.GetImplement() == null || !rowsUsed.Add(proxy.GetImplement()))
                    break;
                if (!proxy.CurrentLinked)
                    proxy.LinktoImp();
            }
    }
}
