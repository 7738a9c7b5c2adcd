/*
 * Reports account level, built facility count and cleared stages as achievement progress through
 * Unity's Social API, which the using lines tie to Google Play Games. Start waits until the local
 * user is authenticated and then runs all three checks once. While the component is enabled, each
 * EventUpdate from the build manager runs the facility check again. Every check returns early when
 * no one is signed in, turns its count into a percentage capped at 100, and passes it to Report.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using System.Collections;

public class AchievementSystem : MonoBehaviour
{
	IEnumerator Start () 
	{
		while( !isLogin )
			yield return null;

		CheckLevel();
		CheckSlot();
		CheckStage();
	}

	private void OnEnable()
	{
		GameManager.BUILD.EventUpdate += EventContruction;
	}

	private void OnDisable()
	{
		GameManager.BUILD.EventUpdate -= EventContruction;
	}

	private static bool isLogin
	{
		get
		{
			return Social.localUser.authenticated;
		}
	}

	/// <summary> 계정 레벨 체크. [레벨 10, 20, 30]. </summary>
	public static void CheckLevel()
	{
		if ( !isLogin ) return;

		float progress = (float)GameManager.ACCOUNT.accountLevel;

		// Each target is capped at 100 percent. For example, level 15 reports 15/10, capped to
		// 100, then 15/20 = 75 and 15/30 = 50.
		Report( "ACHIEVEMENT_ID_LEVEL_UP_10", Mathf.Min( progress / 10.0f, 1.0f ) * 100.0f );
		Report( "ACHIEVEMENT_ID_LEVEL_UP_20", Mathf.Min( progress / 20.0f, 1.0f ) * 100.0f );
		Report( "ACHIEVEMENT_ID_LEVEL_UP_30", Mathf.Min( progress / 30.0f, 1.0f ) * 100.0f );
	}

	/// <summary> 시설 건축. [4, 6]. </summary>
	public static void CheckSlot()
	{
		if ( !isLogin ) return;

		float builtCount = 0.0f;
		for( int index = 0; index < GameManager.BUILD.MAX_BUILD; index ++ )
		{
			eBUILD_STATE state = GameManager.BUILD.GetState( index );
			int          level = GameManager.BUILD.GetLevel( index );

			if ( state != eBUILD_STATE.NONE ) builtCount ++;
		}
		
		// For example, 5 built slots report 100 for the 4 target and about 83.3 for the 6 target.
		Report( "ACHIEVEMENT_ID_TRAINNING_4", Mathf.Min( builtCount / 4.0f, 1.0f ) * 100.0f );
		Report( "ACHIEVEMENT_ID_TRAINNING_6", Mathf.Min( builtCount / 6.0f, 1.0f ) * 100.0f );
	}

	/// <summary> 스테이지 체크. </summary>
	public static void CheckStage()
	{
		if ( !isLogin ) return;

		if ( GameManager.STAGE.IsClearStage( 1010 ) ) Report( "ACHIEVEMENT_ID_CLEAR_STAGE_1010", 100.0f );
		if ( GameManager.STAGE.IsClearStage( 1050 ) ) Report( "ACHIEVEMENT_ID_CLEAR_STAGE_1050", 100.0f );
		if ( GameManager.STAGE.IsClearStage( 1100 ) ) Report( "ACHIEVEMENT_ID_CLEAR_STAGE_1100", 100.0f );
		if ( GameManager.STAGE.IsClearStage( 1200 ) ) Report( "ACHIEVEMENT_ID_CLEAR_STAGE_1200", 100.0f );
	}

	private void EventContruction( int idx )
	{
		CheckSlot();
	}

	private static void Report( string key, float progress )
	{
		// PlayerPrefs.GetInt returns 0 for a missing key. Only a key already stored as 1 is
		// skipped, and 1 is stored only after a successful report at 100 percent.
		if ( PlayerPrefs.GetInt( key ) == 1 ) return;

		Social.ReportProgress( key, progress, (success) =>
		{
			if ( progress >= 100.0f && success )
				PlayerPrefs.SetInt( key, 1 );
		});
	}
}
