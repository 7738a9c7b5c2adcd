/*
 * Shows one Data_Cha_SpLevelRow as a card with a back face and a front face, which are moved and
 * faded by NGUI tweens. SetData fills the name, second comment and icon and activates both faces.
 * ResetAnimation slides the faces in and hides the front, the two selection methods move the card
 * for its chosen or unchosen state, and Show reveals the front. A click on spSelect passes the
 * card to _EventTabSelect.
 */
using UnityEngine;

public class UISkillCardSp : MonoBehaviour
{
    public GameObject goBack;
    public GameObject goFront;
    public UILabel txtName;
    public UILabel txtComment2;
    public UISprite spIcon;
    public UISprite spSelect;
    public GameObject prefabTurnEffect;
    public System.Action<UISkillCardSp> _EventTabSelect;
    public Data_Cha_SpLevelRow mRow;

    void Start()
    {
        spSelect.SetEventOnClick(go =>
        {
            // The listener is read at click time, so a handler assigned after Start still receives
            // clicks.
            if (_EventTabSelect != null) _EventTabSelect(this);
        });
    }

    public void SetData(Data_Cha_SpLevelRow row)
    {
        mRow = row;
        goBack.SetActive(true);
        goFront.SetActive(true);
        txtName.text = STR.To(row.m_Name);
        txtComment2.text = STR.To(row.m_Comment2);
        spIcon.spriteName = row.m_Icon;
    }


    public void ResetAnimation(float delay)
    {
        // Both faces are snapped to the world origin, then tweened in world space over 0.3 seconds
        // to this card's position after the given delay, so cards can be staggered by passing
        // different delays.
        goBack.transform.position = Vector3.zero;
        var back = TweenPosition.Begin(goBack, 0.3f, transform.position, true);
        back.from = Vector3.zero;
        back.delay = delay;

        goFront.transform.position = Vector3.zero;
        var front = TweenPosition.Begin(goFront, 0.3f, transform.position, true);
        front.from = Vector3.zero;
        front.delay = delay;

        // The front fades to alpha 0 over 0.1 seconds, so after a reset only the back is visible
        // until Show fades the front back in.
        TweenAlpha.Begin(goFront, 0.1f, 0);
    }

    public void SelectionAnimation(bool tf)
    {
        if (tf)
        {
            // For the chosen card the turn effect is spawned at the front's position, and the
            // effect, back and front all tween in world space to (0, -40, 0) after 0.3 seconds, so
            // the effect moves together with the card.
            var goTurn = Instantiate(prefabTurnEffect, goFront.transform.position, Quaternion.identity);
            var back = TweenPosition.Begin(goBack, 0.3f, new Vector3(0, -40, 0), true);
            back.delay = 0.3f;

            var front = TweenPosition.Begin(goFront, 0.3f, new Vector3(0, -40, 0), true);
            front.delay = 0.3f;

            var turn = TweenPosition.Begin(goTurn, 0.3f, new Vector3(0, -40, 0), true);
            turn.delay = 0.3f;

        }
        else
        {
            // For an unchosen card both faces restart at their local origin and tween locally 800
            // units upward with no delay.
            goBack.transform.localPosition = Vector3.zero;
            var back = TweenPosition.Begin(goBack, 0.3f, new Vector3(0, 800, 0), false);
            back.from = Vector3.zero;
            back.delay = 0;

            goFront.transform.localPosition = Vector3.zero;
            var front = TweenPosition.Begin(goFront, 0.3f, new Vector3(0, 800, 0), false);
            front.from = Vector3.zero;
            front.delay = 0;
        }
    }
    public void Selection(bool tf)
    {
        if (tf)
        {
            // raisedPos is 30 units above the card in world space; the effect, back and front all
            // move there in 0.1 seconds after a 0.1 second delay.
            var raisedPos = transform.position + new Vector3(0, 30, 0);
            var goTurn = Instantiate(prefabTurnEffect, transform.position, Quaternion.identity);
            var back = TweenPosition.Begin(goBack, 0.1f, raisedPos, true);
            back.delay = 0.1f;

            var front = TweenPosition.Begin(goFront, 0.1f, raisedPos, true);
            front.delay = 0.1f;

            var turn = TweenPosition.Begin(goTurn, 0.1f, raisedPos, true);
            turn.delay = 0.1f;

        }
        else
        {
            // Deselecting puts the faces back at their local origin, and the tween target is also
            // the origin, so they stay in place.
            goBack.transform.localPosition = Vector3.zero;
            var back = TweenPosition.Begin(goBack, 0.1f, new Vector3(0, 0, 0), false);
            back.from = Vector3.zero;
            back.delay = 0;

            goFront.transform.localPosition = Vector3.zero;
            var front = TweenPosition.Begin(goFront, 0.1f, new Vector3(0, 0, 0), false);
            front.from = Vector3.zero;
            front.delay = 0;
        }
    }

    public void Show()
    {
        // The back is hidden and the front is faded to full alpha, and the turn effect is played
        // once at the card through EffectManager.
        goBack.SetActive(false);
        goFront.SetActive(true);
        TweenAlpha.Begin(goFront, 0.1f, 1.0f);

        MonoBehaviourSingleton<EffectManager>.instance.PlayEffect(prefabTurnEffect, transform.position);

    }
}
