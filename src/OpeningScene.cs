/*
 * Plays the opening sequence, then moves on. Start logs analytics, starts music, wires the skip
 * button after a short delay, and waits for the screen player to finish. PlayGame logs a skip or a
 * completion. It sends a first-time player to the tutorial battle and anyone else to the garrison.
 * Escape closes the topmost popup or skips.
 */
using UnityEngine;
using System.Collections;

public class OpeningScene : MonoBehaviour
{
    public UIWidget btnSkip;
    
    IEnumerator Start()
    {        
        AnalyticsManager.OpenningStart();
        AnalyticsManager.CheckAndPlayStep(ePLAY_STEP.openning);
        GameManager.PlayBGM("bgm_openning", true);

        yield return new WaitForEndOfFrame();
        yield return new WaitForSeconds(0.1f);
        btnSkip.SetEventOnClick(delegate
        {
            PlayGame(true);
        });

        UIScreenPlayer player = GameObject.FindObjectOfType<UIScreenPlayer>();
        yield return new WaitForEndOfFrame();
        // Without a screen player, the sequence ends right after this frame.
        if (null != player)
        {
            while (player.isPlaying)
            {
                yield return null;
            }
        }

        yield return new WaitForEndOfFrame();
        PlayGame(false);
    }

    void PlayGame(bool skip)
    {
        if (skip)
        {
            AnalyticsManager.OpenningSkip();
        }
        else
        {
            AnalyticsManager.OpenningComplete();
        }
        if (isFirstOpenning)
        {
            isFirstOpenning = false;
            BattleManager.SELECT_STAGE = BattleManager.TUTORIAL_STAGE;
            UnityEngine.SceneManagement.SceneManager.LoadScene(GameManager.SCENE_BATTLE, UnityEngine.SceneManagement.LoadSceneMode.Single);
        }
        else
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene(GameManager.SCENE_GARRISON, UnityEngine.SceneManagement.LoadSceneMode.Single);
        }
    }

    /// <summary>
    /// True while the stored flag is 1, which is also its value when unset, and the account level
    /// is at most 1. PlayGame clears the flag before loading the tutorial battle.
    /// </summary>
    bool isFirstOpenning
    {
        get { return PlayerPrefs.GetInt("FIRST_OPENNING", 1) == 1 && GameManager.ACCOUNT.accountLevel <= 1; }
        set { PlayerPrefs.SetInt("FIRST_OPENNING", value ? 1 : 0); }
    }

    void LateUpdate()
    {
        if (Input.GetKeyUp(KeyCode.Escape) || Input.GetKeyDown(KeyCode.JoystickButton1))
        {
            KeyEscape();
        }
    }

    protected void KeyEscape()
    {
        if (PopupManager.CloseLast(true))
        {
            return;
        }

        PlayGame(true);
    }

  
}
