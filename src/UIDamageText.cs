/*
 * One pooled floating text for damage, messages, item pickups or a level-up graphic. Show
 * activates it, moves it, enables only the child object for the requested type, colours and fills
 * that type's label, restarts every cached tween, and hides itself after two seconds.
 * UIDamageManager treats the instance as free again once it is inactive.
 */
using System.Collections;
using UnityEngine;

public class UIDamageText : MonoBehaviour
{
    public UILabel txtDamage;
    public UILabel txtText;
    public UISprite spIconItem;
    public UILabel txtItemCount;

    protected UITweener[] tweeners;

    /// <summary>
    /// Indexed by the eTYPE value: element i is active only when i equals the type. The array order
    /// must match the enum, DAMAGE at 0 through LEVEL_UP at 3.
    /// </summary>
    public GameObject[] TypeToObject;

    public enum eTYPE
    {
        DAMAGE,
        TEXT,
        ITEM,
        LEVEL_UP,
    }

    public bool isActive
    {
        get
        {
            return gameObject.activeInHierarchy;
        }
    }

    void Awake()
    {
        // Collected once; the default GetComponentsInChildren skips children that are inactive at
        // this moment.
        tweeners = GetComponentsInChildren<UITweener>();
        
    }

    public void Show(eTYPE type, Vector3 pos, int text, Color cr)
    {
        Show(type, pos, text.ToString(), cr);
    }

    public void Show(eTYPE type, Vector3 pos, string text, Color cr)
    {
        gameObject.SetActive(true);
        transform.position = pos;
        transform.localScale = Vector3.one;

        for (int i = 0; i < TypeToObject.Length; i++)
        {
            TypeToObject[i].SetActive(((int)type) == i);
        }

        // LEVEL_UP has no label, so for it only the matching object is shown and no text or colour
        // is set.
        UILabel label = null;
        switch (type)
        {
            case eTYPE.DAMAGE: label = txtDamage; break;
            case eTYPE.TEXT: label = txtText; break;
            case eTYPE.ITEM: label = txtItemCount; break;
        }

        if (null != label)
        {
            label.color = cr;
            label.text = text;
            label.alpha = 1;
        }

        foreach (var tr in tweeners)
        {
            tr.ResetToBeginning();
            tr.PlayForward();
        }

        StartCoroutine(coHide());
    }

    public void SetIcon(eITEM_INDEX idx)
    {
        spIconItem.spriteName = GameManager.ItemToSpriteName(idx);
    }

    IEnumerator coHide()
    {
        // Deactivating the object also stops its running coroutines, and makes isActive false so
        // the pool can reuse it.
        yield return new WaitForSeconds(2.0f);
        gameObject.SetActive(false);

    }
}
