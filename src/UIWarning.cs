/*
 * A warning banner that activates itself, restarts every child tween, and loops the sound under
 * fxKey. It can hide itself after a given number of seconds. Hide deactivates the object, which in
 * Unity also stops its coroutines, so the sound loop ends with it.
 */
using UnityEngine;
using System.Collections;


public class UIWarning : MonoBehaviour
{
    public enum eTYPE
    {
        BOSS_WARNING,
        APOCALYPSE_1,
        APOCALYPSE_0,
    }
    public UITexture texIcon;
    public UILabel txtWarning;
    public string fxKey;
    public bool isActive { get { return gameObject.activeInHierarchy; } }

    UITweener[] mTweener;

    void Start()
    {
        if (null != txtWarning)
            txtWarning.text = STR.POPUP_BOSS_WARNING;
    }

    public void Show(float time = 0)
    {
        gameObject.SetActive(true);
        // Tweeners are collected after activation on each Show, because GetComponentsInChildren
        // skips inactive children by default.
        mTweener = GetComponentsInChildren<UITweener>();
        foreach (var tw in mTweener)
        {
            tw.ResetToBeginning();
            tw.PlayForward();
        }

        // Stopping all coroutines cancels a hide timer left from an earlier Show; a time of 0 or
        // less keeps the banner up until Hide is called.
        StopAllCoroutines();
        if (time > 0)
            StartCoroutine(coUpdateHide(time));
        StopCoroutine(coPlayFX());
        StartCoroutine(coPlayFX());
    }

    public void SetIcon(string path)
    {
        if ( null != texIcon)
            texIcon.SetTextureByPath("Texture/icon/" + path);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }

    IEnumerator coUpdateHide(float time)
    {
        yield return new WaitForSeconds(time);
        Hide();
    }

    IEnumerator coPlayFX()
    {
        while (true)
        {
            // Each pass plays the clip and waits for its length and then one frame; when no clip
            // comes back, it tries again at the end of every frame.
            var clip = GameManager.PlayFX(fxKey);
            if (null != clip)
            {
                yield return new WaitForSeconds(clip.length);
            }
            yield return new WaitForEndOfFrame();
        }
    }
}
