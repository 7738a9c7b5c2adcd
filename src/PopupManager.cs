/*
 * Keeps a registry of popup components keyed by their full type name and an ordered list of the
 * popups currently shown, with the newest last. Awake registers the single instance and scans the
 * children for popups. Popups not found there are loaded on first use from a prefab path supplied
 * by resource and then registered. The static wrappers route every call through that instance.
 * CloseLast walks the list from the end to close the topmost popup.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PopupManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so the last PopupManager to wake owns the static API; the wrappers below do
    /// nothing, or return false or null, while it is unset.
    /// </summary>
    static PopupManager instance;

    public PopupResource resource;

    /// <summary>
    /// One entry per concrete PopupBase type; the first component registered for a type wins.
    /// </summary>
    private Dictionary<string, PopupBase> mPopupList = new Dictionary<string, PopupBase>();
    /// <summary>
    /// Ordered by show time, with the most recent last; entries can go stale if a popup deactivates
    /// itself, and CloseLast prunes those.
    /// </summary>
    private List<PopupBase> mActiveQueue = new List<PopupBase>();
    
    void Awake()
    {
        instance = this;

        InitPopup();
    }
    
    void Start()
    {
        
    }

    void Update()
    {

    }

    /// <summary>
    /// Searches direct children and, only for children without a PopupBase, their direct children;
    /// deeper popups are not registered here.
    /// </summary>
    void InitPopup()
    {
        //children get
        mPopupList.Clear();
        for (int idx = 0; idx < this.transform.childCount; ++idx)
        {
            Transform t = this.transform.GetChild(idx);
            PopupBase p = t.GetComponent<PopupBase>();
            if (null == p)
            {
                for (int cc = 0; cc < t.childCount; ++cc)
                {
                    Transform newt = t.GetChild(cc);
                    p = newt.GetComponent<PopupBase>();
                    if (null == p)
                    {
                        continue;
                    }
                    AddPopup(p);
                }
            }
            else
            {
                AddPopup(p);
            }
        }
    }

    void AddPopup(PopupBase p)
    {
        if (null == p)
        {
            return;
        }
        // Init runs before the duplicate check, so a second popup of an already registered type is
        // still initialised but never tracked.
        p.Init();
        if (mPopupList.ContainsKey(p.GetType().FullName)) //중복 않되게
        {
            return;
        }
        mPopupList.Add(p.GetType().FullName, p);
    }

    public static void ActivePopup(string typename, PopupBase.IParam data = null)
    {
        if (instance)
        {
            instance.Active(typename, data);
        }
    }

    public static void ActivePopup<T>(PopupBase.IParam data = null) where T : PopupBase
    {
        ActivePopup(typeof(T).FullName, data);
    }

    public static void ClosePopup<T>() where T : PopupBase
    {
        string typename = typeof(T).FullName;
        if (instance)
        {
            instance.Close(typename);
        }
    }

    public static bool IsActive<T>() where T : PopupBase
    {
        string typename = typeof(T).FullName;
        if (instance)
        {
            return instance.IsActive(typename);
        }
        else
        {
            return false;
        }
    }

    public static void CloseAll()
    {
        if (!instance)
        {
            return;
        }
        // Copies the list first because Close removes entries from mActiveQueue while this loop
        // runs.
        PopupBase[] qs = instance.mActiveQueue.ToArray();
        {
            for (int i = 0; i < qs.Length; ++i)
            {
                instance.Close(qs[i].GetType().FullName);
            }
        }
    }

    public static int ActiveCount
    {
        get { return instance.mActiveQueue.Count; }
    }

    /// <summary>
    /// With close_key true, a visible top popup whose IsKeyClose is false blocks the call and
    /// nothing is closed; for example, with [A, B] where B is inactive and A is visible and
    /// key-closable, B is dropped and A is closed, returning true.
    /// </summary>
    public static bool CloseLast(bool close_key = true)
    {
        if (!instance)
        {
            return false;
        }
        while (instance.mActiveQueue.Count > 0)
        {
            PopupBase c = instance.mActiveQueue[ActiveCount - 1];
            if (!c.gameObject.activeInHierarchy)
            {
                instance.mActiveQueue.Remove(c);//ActiveSync
            }
            else
            {
                if (close_key && !c.IsKeyClose)
                {
                    return false;
                }
                instance.Close(c.GetType().FullName);
                return true;
            }
        }
        return false;
    }

    public static T GetInstance<T>() where T : PopupBase
    {
        string typename = typeof(T).FullName;
        if (instance)
        {
            return instance.Get(typename) as T;
        }
        return null;
    }

    /// <summary>
    /// An unregistered type is instantiated from its prefab under this transform and registered,
    /// and then Active is called again so that the call takes the registered branch.
    /// </summary>
    void Active(string typename, PopupBase.IParam data)
    {
        if (!mPopupList.ContainsKey(typename)) //오브젝트 구지 만들지 말고 프리팹을 로딩하는 식으로
        {
            if (null != resource)
            {
                string path = resource.GetAssetPath(typename);
                if (!string.IsNullOrEmpty(path))
                {
                    Object item = Resources.Load(path);
                    if (null != item)
                    {
                        // create ->
                        var slot = (GameObject)Instantiate(item);
                        slot.transform.parent = this.transform;
                        AddPopup(slot.GetComponent<PopupBase>());
                        Active(typename, data);
                    }
                    else
                    {
                        Debug.Log("not found popup - " + typename);
                    }
                }
            }
        }
        else
        {
            // A visible IsMultiply popup is re-shown with the new data only after it hides; any
            // other popup is shown at once, even if already visible.
            if (IsActive(typename) && mPopupList[typename].IsMultiply)
            {
                StartCoroutine(IEShow(typename, data));
            }
            else
            {
                mPopupList[typename].Show(data);
                // RemoveAll then Add keeps each popup in the queue at most once and moves it to
                // the end.
                mActiveQueue.RemoveAll(rhs => rhs == mPopupList[typename]);
                mActiveQueue.Add(mPopupList[typename]);
            }
        }
    }

    IEnumerator IEShow(string typename, PopupBase.IParam data)
    {
        // Polls once per frame until the current showing is hidden.
        while (IsActive(typename))
        {
            yield return null;
        }
        mPopupList[typename].Show(data);
        mActiveQueue.RemoveAll(rhs => rhs == mPopupList[typename]);
        mActiveQueue.Add(mPopupList[typename]);
    }

    void Close(string typename)
    {
        if (!mPopupList.ContainsKey(typename))
        {
            Debug.Log("not found popup - " + typename);
            return;
        }
        else if (IsActive(typename))
        {
            // Hide is called only when visible, but the queue entry is removed either way, which
            // also clears a stale entry.
            mPopupList[typename].Hide(null);
        }
        mActiveQueue.RemoveAll(rhs => rhs == mPopupList[typename]);
    }

    bool IsActive(string typename)
    {
        if (!mPopupList.ContainsKey(typename))
        {
            return false;
        }
        // Uses activeInHierarchy, so a popup under an inactive parent counts as not active.
        return mPopupList[typename].gameObject.activeInHierarchy;
    }


    PopupBase Get(string typename)
    {
        if (!mPopupList.ContainsKey(typename))
        {
            return null;
        }
        return mPopupList[typename];
    }
}
