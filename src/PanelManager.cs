/*
 * Switches between panels found among this object's direct children, keyed by each panel's full
 * type name. Awake registers the panels and hides them all. The static ActivePanel and
 * ActivePanelFade calls route to the awoken instance, which hides the current panel and shows the
 * new one in a coroutine. A new request cancels one still pending.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PanelManager : MonoBehaviour
{
    private static Dictionary<string, PanelBase> mPanelList = new Dictionary<string, PanelBase>();
    /// <summary>
    /// Each change removes the last entry before adding one, so along these paths the list holds at
    /// most one panel.
    /// </summary>
    private static List<PanelBase> mActiveQueue = new List<PanelBase>();
    private static PanelManager s_this;
    public static PanelBase _ActivePanel
    {
        get
        {
            if (mActiveQueue.Count == 0)
            {
                return null;
            }
            return mActiveQueue[mActiveQueue.Count - 1];
        }
    }
    void Awake()
    {
        s_this = this;
        mActiveQueue.Clear();
        InitPanel();
    }
    void InitPanel()
    {
        mPanelList.Clear();
        for (int i = 0; i < transform.childCount; ++i)
        {
            Transform child = transform.GetChild(i);
            var panel = child.GetComponent<PanelBase>();
            if (null == panel)
            {
                continue;
            }
            panel.Hide();
            // Every child panel is hidden, but only the first of each type is registered; later
            // ones stay hidden and can't be reached by name.
            if (mPanelList.ContainsKey(panel.GetType().FullName) == true)
            {
                continue;
            }
            mPanelList.Add(panel.GetType().FullName, panel);
        }
    }
    void ChangePanel(string typename, PanelBase.PanelParam param, bool fade)
    {
        // An unknown name only logs here and still starts the change, which hides the current
        // panel and leaves none active. A locked panel gets OnPanelLock and nothing changes.
        if (false == mPanelList.ContainsKey(typename))
        {
            Debug.Log("not found panel - " + typename);
        }
        else if(mPanelList[typename]._IsLock)
        {
            mPanelList[typename].OnPanelLock();
            return;
        }
        StopAllCoroutines();
        StartCoroutine(IEChange(typename, param, fade));
    }

    IEnumerator IEChange(string typename, PanelBase.PanelParam param, bool fade)
    {
        if (fade)
        {
            yield return new WaitForEndOfFrame();
        }
        yield return new WaitForEndOfFrame();
        if (mActiveQueue.Count > 0)
        {
            mActiveQueue[mActiveQueue.Count - 1].Hide();
            mActiveQueue.RemoveAt(mActiveQueue.Count - 1);
        }
        // Real time ignores Time.timeScale; a fade started at 10.0 s holds the coroutine until
        // 11.0 s, so it lasts at least one second.
        float loading_delay = Time.realtimeSinceStartup + 1f;
        if (false == mPanelList.ContainsKey(typename))
        {
            Debug.Log("not found panel - " + typename);
        }
        else
        {
            mPanelList[typename].Show(param);
            mActiveQueue.Add(mPanelList[typename]);
            // Waits for as long as the panel's _IsLoaded reports true.
            while (mPanelList[typename]._IsLoaded)
            {
                yield return null;
            }
            if (fade)
            {
                while (loading_delay > Time.realtimeSinceStartup)
                {
                    yield return null;
                }
            }
        }
        if (fade)
        {
            yield return new WaitForEndOfFrame();
        }
    }
    public static void ActivePanel(string typename, string startwindow = "", WindowBase.IParam p = null)
    {
        // Does nothing when no PanelManager has run Awake, or when it has been destroyed.
        if ( s_this )
        {
            s_this.ChangePanel(typename, new PanelBase.PanelParam(startwindow, p), false);
        }
    }
    public static void ActivePanel(System.Type type, string startwindow = "", WindowBase.IParam p = null)
    {
        ActivePanel(type.FullName, startwindow, p);
    }
    /// <summary>
    /// The second type's full name becomes the start window name passed in PanelParam.
    /// </summary>
    public static void ActivePanel(System.Type type1, System.Type type2, WindowBase.IParam p = null)
    {
        ActivePanel(type1.FullName, type2.FullName, p);
    }
    public static void ActivePanel<T>(WindowBase.IParam p = null) where T : PanelBase
    {
        ActivePanel(typeof(T).FullName, string.Empty, p);
    }
    public static void ActivePanel<T1, T2>(WindowBase.IParam p = null) where T1 : PanelBase where T2 : WindowBase
    {
        ActivePanel(typeof(T1).FullName, typeof(T2).FullName, p);
    }
    public static void ActivePanelFade(string typename, string startwindow = "", WindowBase.IParam p = null)
    {
        if ( s_this )
        {
            s_this.ChangePanel(typename, new PanelBase.PanelParam(startwindow, p), true);
        }
    }
    public static void ActivePanelFade(System.Type type, string startwindow = "", WindowBase.IParam p = null)
    {
        ActivePanelFade(type.FullName, startwindow, p);
    }
    public static void ActivePanelFade(System.Type type1, System.Type type2, WindowBase.IParam p = null)
    {
        ActivePanelFade(type1.FullName, type2.FullName, p);
    }
    public static void ActivePanelFade<T>(WindowBase.IParam p = null) where T : PanelBase
    {
        ActivePanelFade(typeof(T).FullName, string.Empty, p);
    }
    public static void ActivePanelFade<T1, T2>(WindowBase.IParam p = null) where T1 : PanelBase where T2 : WindowBase
    {
        ActivePanelFade(typeof(T1).FullName, typeof(T2).FullName, p);
    }
}
