/*
 * Title scene controller. On Awake it gives a new account, meaning level 1 with zero experience,
 * starter shops, and it stops the screen from sleeping. Start plays the title music, waits for the
 * end of the frame plus 0.1 seconds, and opens the title panel. On iPhone only, it then starts the
 * GPGS login if the user is not signed in. Escape or joystick button 1 closes the last popup, or
 * opens the exit popup when there was none to close.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class TitleScene : MonoBehaviour 
{
    private void Awake()
    {
        SuppotFirstPlay();

        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

	IEnumerator Start () 
    {
        GameManager.PlayBGM( "bgm_title" );

        yield return new WaitForEndOfFrame();
        yield return new WaitForSeconds( 0.1f );

        PanelManager.ActivePanel< PanelTitle >();

        if ( Application.platform == RuntimePlatform.IPhonePlayer &&
             !SDKManager.GPGS.isLogin )
        {
            SDKManager.GPGS.Login();
        }
	}

    private void LateUpdate()
    {
        if ( Input.GetKeyUp( KeyCode.Escape ) ||
             Input.GetKeyDown( KeyCode.JoystickButton1 ) )
        {
            KeyEscape();
        }
    }

    private void SuppotFirstPlay()
    {
        // 첫 유저의 첫 플레이.
        if ( GameManager.ACCOUNT.accountLevel == 1 &&
            GameManager.ACCOUNT.accountExp   == 0 )
        {
            // + 기본 무기방어구 제공.
            eBUILD_TYPE[] starterShops = new eBUILD_TYPE[]{ eBUILD_TYPE.ARMOR_SHOP, eBUILD_TYPE.WEAPON_SHOP };
            // Only slots 0 and 1 are checked. Slot 0 gets the armor shop and slot 1 the weapon
            // shop, each only if that slot's type is NONE. An occupied slot is left as it is and
            // the shop is not placed anywhere else.
            for ( int index = 0; index < starterShops.Length; index ++ )
            {
                eBUILD_TYPE type = GameManager.BUILD.GetType( index );
                if ( type != eBUILD_TYPE.NONE ) continue;

                GameManager.BUILD.SetType( index, starterShops[index] );
                GameManager.BUILD.SetState( index, eBUILD_STATE.COMPLETE );
            }
        }
    }

    protected void KeyEscape()
    {
        // Returning here when CloseLast returns true means the exit popup opens only when
        // CloseLast returns false.
        if ( PopupManager.CloseLast() ) return;

        PopupManager.ActivePopup< PopupExit >();
    }
}
