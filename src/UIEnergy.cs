/*
 * Toggles an energy indicator on or off. Show activates or deactivates goOn and replays its
 * tweens, and Awake first snaps the tweens to their end values and disables them.
 */
using UnityEngine;

public class UIEnergy : MonoBehaviour
{
    public GameObject goOn;

    [HideInInspector]
    public UITweener[] mTweener;

    void Awake()
    {
        // goOn is activated first so that the child lookups below find its components.
        goOn.SetActive(true);
        // Every UIReactiveTweener under goOn is disabled here and not re-enabled in this class.
        foreach (var component in goOn.GetComponentsInChildren<UIReactiveTweener>())
        {
            component.enabled = false;
        }

        mTweener = goOn.GetComponentsInChildren<UITweener>();
        PlayTwneener(false);
    }

    public void Show(bool tf)
    {
        // Repeated calls with the current state do nothing, so tweens are not restarted.
        if (goOn.activeInHierarchy == tf) { return; }
        goOn.SetActive(tf);
        PlayTwneener(tf);
    }

    void PlayTwneener(bool tf)
    {
        mTweener = goOn.GetComponentsInChildren<UITweener>();
        foreach (var twn in mTweener)
        {
            if (tf)
            {
                twn.ResetToBeginning();
                twn.PlayForward();
            }
            else
            {
                // Hiding jumps alpha and scale tweens to their target values before disabling each
                // tween, rather than playing them.
                var twa = twn as TweenAlpha;
                if (twa) { twa.value = twa.to; }
                var tws = twn as TweenScale;
                if (tws) { tws.value = tws.to; }

                twn.enabled = false;
            }
        }
    }
}
