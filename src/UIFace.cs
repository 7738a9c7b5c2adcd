/*
 * Shows the player's face portrait. One instance registers itself, and static ShowFace calls
 * switch its sprite by mood. Timed moods use coroutines to return to the normal face and to flash
 * the sprite red. The static To builds sprite names from a face key and a mood suffix for other UI
 * such as character slots.
 */
using System.Collections;
using UnityEngine;

[RequireComponent(typeof(UISprite))]
public class UIFace : MonoBehaviour
{
    public enum eFACE
    {
        ANGRY,
        DEATH,
        HAPPY,
        NORMAL,
        PAIN,
        DEFAULT,
        DISABLED,
        SELECT,
    }

    /// <summary>
    /// Set by the most recent Awake; the ShowFace calls do nothing until one exists.
    /// </summary>
    protected static UIFace instance;

    protected UISprite mSprite;
    protected string mFaceName = string.Empty;
    
    public static void ShowFace(eFACE face, string facekey)
    {
        if(instance == null) { return; }
        instance.ChangeFace(face, facekey);
    }
    public static void ShowFace(eFACE face, BaseUnit unit)
    {
        if (instance == null) { return; }
        // Only units that are UnitPlayer change the face; other units are ignored.
        var player = unit as UnitPlayer;
        if (player)
        {
            instance.ChangeFace(face, player.faceUIName);
        }
    }

    void Awake()
    {
        instance = this;
        mSprite = GetComponent<UISprite>();
    }

    void ChangeFace(eFACE face, string facekey)
    {
        mFaceName = facekey;
        mSprite.color = Color.white;
        // Stopping earlier coroutines keeps a pending timed face or red flash from overwriting the
        // new face.
        StopAllCoroutines();
        // DEFAULT, DISABLED and SELECT match no case here, so for them only the key and colour
        // change.
        switch (face)
        {
            case eFACE.ANGRY:
            case eFACE.DEATH:
            case eFACE.NORMAL:
            mSprite.spriteName = GetFaceName(face); 
            break;
            case eFACE.PAIN:
            {
                StartCoroutine(coUpdateFace(eFACE.PAIN, eFACE.NORMAL, 1.0f));
                StartCoroutine(coUpdateColor(Color.red, 0.2f));
            }
            break;
            case eFACE.HAPPY:
            {
                StartCoroutine(coUpdateFace(eFACE.HAPPY, eFACE.NORMAL, 1.5f));
            }
            break;

            
        }
        
    }

    string GetFaceName(eFACE face)
    {
        return To(mFaceName, face);
    }

    public static string To(string faceName, eFACE face)
    {
        // Appends a suffix per mood, so key "abc" with HAPPY gives "abc_happy"; an unmatched value
        // returns an empty string.
        switch (face)
        {
            case eFACE.DEATH: return faceName + "_death";
            case eFACE.ANGRY: return faceName + "_angry";
            case eFACE.HAPPY: return faceName + "_happy";
            case eFACE.NORMAL: return faceName + "_normal";
            case eFACE.PAIN: return faceName + "_pain";
            case eFACE.DEFAULT: return faceName + "_default";
            case eFACE.DISABLED: return faceName + "_disabled";
            case eFACE.SELECT: return faceName + "_select";
        }
        return string.Empty;
    }

    IEnumerator coUpdateColor(Color cr, float time)
    {
        mSprite.color = cr;
        yield return new WaitForSeconds(time);
        mSprite.color = Color.white;
    }
    IEnumerator coUpdateFace(eFACE prev, eFACE next, float time)
    {
        mSprite.spriteName = GetFaceName(prev);
        yield return new WaitForSeconds(time);
        mSprite.spriteName = GetFaceName(next);
    }
}
