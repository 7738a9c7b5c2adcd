/*
 * Shows the boss health frame. A static ShowText(UnitBoss) binds a boss and fades the frame in,
 * Hide unbinds it and deactivates the frame, and Hit flashes the boss icon red. While the frame is
 * active, Update keeps the HP bar in step with the bound boss and hides the frame once no boss is
 * bound. A second ShowText(string) overload shows a timed message, but only while the frame is
 * visible.
 */
using System.Collections;
using UnityEngine;

public class UIFrameBoss : MonoBehaviour
{
    protected static UIFrameBoss instance;

    public UISprite spIcon;
    public UIProgressBar barHP;
    public UISprite spText;
    public UILabel txtMsg;

    private UnitBoss mTarget;

    public static void ShowText(UnitBoss target)
    {
        if(instance == null) { return; }
        instance.SetTarget(target);
        instance.ShowText(true);
    }
    public static void ShowText(string msg)
    {
        if (instance == null) { return; }
        instance.ShowMessage(msg);
    }

    public static void Hide()
    {
        if (instance == null) { return; }
        instance.SetTarget(null);
        instance.ShowText(false);
    }
    public static void Hit()
    {
        if (instance == null) { return; }
        instance.OnHit();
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
        instance = this;
    }
    void Update()
    {
        if (!isActive) { return; }
        // When the bound boss is gone, the frame hides itself.
        if (mTarget == null)
        {
            ShowText(false);
            return;
        }

        UpdateHP();
    }

    void UpdateHP()
    {
        // A zero maximum leaves the bar as it is, which avoids dividing by zero. Otherwise the bar
        // shows hp 250 of 1000 as 0.25.
        if (mTarget.maxHP == 0) { return; }
        barHP.value = mTarget.hp / (mTarget.maxHP * 1.0f);
    }

    void SetTarget(UnitBoss target)
    {
        mTarget = target;
        if (mTarget == null) { return; }
        // Binding a new boss also hides any message left over from the previous one.
        spIcon.spriteName = mTarget.faceUIName;
        spText.SetActive(false);
    }

    void ShowText(bool tf)
    {
        gameObject.SetActive(tf);
        if (tf)
        {
            // Fades the frame in from fully transparent to opaque over 0.3 seconds each time it is
            // shown.
            var tw = TweenAlpha.Begin(gameObject, 0.3f, 1.0f);
            tw.from = 0f;
        }
        else
        {
            StopAllCoroutines();
        }
    }
    void ShowMessage(string msg)
    {
        if (string.IsNullOrEmpty(msg)) { return; }
        if (!isActive) { return; }
        spText.SetActive(true);
        txtMsg.text = msg;
        // The message coroutine is started by name, so stopping it by the same name restarts the
        // timer when a new message arrives.
        StopCoroutine("coMessage");
        StartCoroutine("coMessage");
    }
    IEnumerator coMessage()
    {
        // The message fades in over 0.1 seconds, stays for one frame plus 2 seconds, fades out
        // over 0.5 seconds, and is hidden 1 second after the fade-out begins.
        TweenAlpha.Begin(spText.gameObject, 0.1f, 1.0f);
        yield return null;
        yield return new WaitForSeconds(2.0f);
        var tw = TweenAlpha.Begin(spText.gameObject, 0.5f, 0.0f);
        tw.from = 1f;
        yield return new WaitForSeconds(1.0f);
        spText.SetActive(false);
    }

    void OnHit()
    {
        if (!isActive) { return; }
        StopCoroutine("coUpdateIconColor");
        // Tints the icon red for 0.2 seconds and then restores white.
        StartCoroutine(coUpdateIconColor(Color.red, 0.2f));
    }
    IEnumerator coUpdateIconColor(Color cr, float time)
    {
        spIcon.color = cr;
        yield return new WaitForSeconds(time);
        spIcon.color = Color.white;
    }
}
