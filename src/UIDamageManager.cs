/*
 * Pools floating combat texts and places them on screen. One scene instance registers itself in
 * Awake, and the static Show overloads forward to it, returning null when none exists. Each show
 * reuses the first inactive UIDamageText in the pool, or instantiates a new one from prefabObject
 * under this object. It then converts the world position into UI space and starts the text.
 * Entries return to the pool by deactivating themselves.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIDamageManager : MonoBehaviour
{
    public GameObject prefabObject;
    /// <summary>
    /// Set by the most recent Awake; the static Show calls use it.
    /// </summary>
    protected static UIDamageManager instance { get; set; }

    protected List<UIDamageText> mQueue = new List<UIDamageText>();

    void Awake()
    {
        instance = this;
    }

    public static UIDamageText Show(Vector3 pos, int damage, bool critical)
    {
        if(instance == null) { return null; }
        return instance.ShowUI(pos, damage, critical);
    }
    public static UIDamageText Show(Vector3 pos, string text, Color cr)
    {
        if (instance == null) { return null; }
        return instance.ShowText(pos, text, cr);
    }
    public static UIDamageText Show(Vector3 pos, int count, eITEM_INDEX idx, Color cr)
    {
        if (instance == null) { return null; }
        return instance.ShowItem(pos, count, idx, cr);
    }

    public UIDamageText ShowUI(Vector3 pos, int damage, bool critical)
    {
        // Reuses the first inactive entry. The pool only grows: a new instance is added when every
        // entry is still showing, and none are removed here.
        var result = mQueue.Find(a => !a.isActive);
        if (null == result)
        {
            var go = Instantiate(prefabObject);
            go.transform.parent = transform;

            result = go.GetComponent<UIDamageText>();
            mQueue.Add(result);
        }
        // Projects the world position to the screen with the game's UI camera, drops the depth,
        // and maps it back through the NGUI camera. This places the text over the point in the 2D
        // UI.
        var p = GameCamera.uiCamera.WorldToScreenPoint(pos);
        p.z = 0;
        // Critical hits show red and normal hits yellow.
        result.Show(UIDamageText.eTYPE.DAMAGE, UICamera.mainCamera.ScreenToWorldPoint(p), damage, critical ? Color.red : Color.yellow);
        return result;
    }
    public UIDamageText ShowText(Vector3 pos, string text, Color cr)
    {
        var result = mQueue.Find(a => !a.isActive);
        if(null == result)
        {
            var go = Instantiate(prefabObject);
            go.transform.parent = transform;

            result = go.GetComponent<UIDamageText>();
            mQueue.Add(result);
        }
        var p = GameCamera.uiCamera.WorldToScreenPoint(pos);
        p.z = 0;
        result.Show(UIDamageText.eTYPE.TEXT, UICamera.mainCamera.ScreenToWorldPoint(p), text, cr);
        return result;
    }
    public UIDamageText ShowItem(Vector3 pos, int count, eITEM_INDEX itemidx, Color cr)
    {
        var result = mQueue.Find(a => !a.isActive);
        if (null == result)
        {
            var go = Instantiate(prefabObject);
            go.transform.parent = transform;

            result = go.GetComponent<UIDamageText>();
            mQueue.Add(result);
        }
        var p = GameCamera.uiCamera.WorldToScreenPoint(pos);
        p.z = 0;
        // The icon is set before Show, which activates the object and plays its animation.
        result.SetIcon(itemidx);
        result.Show(UIDamageText.eTYPE.ITEM, UICamera.mainCamera.ScreenToWorldPoint(p), count, cr);
        return result;
    }
}
