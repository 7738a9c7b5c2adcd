using UnityEngine;

public class UIMonsterIcon : MonoBehaviour 
{
	protected Transform mTransform;

	public float showDistance;
	public float screenOffset;
	
	public GameObject goOnOff;
	public UIStateToggle tgMain;
	public Transform arrowRotate;
	
	// UI-Icon이 바라보는 대상
	public UnitMonster mTarget;
	
	// 몬스터 타입
	public enum eICON_TYPE
	{
		NORMAL = 0,
		RARE,
		BOSS,
		BOX,
	}
	
	public Transform cachedTransform
	{
		get
		{
			if ( null == mTransform )
			{
				mTransform = transform;
			}
			return mTransform;
		}
	}

	// Active?
	public bool isActive { get { return gameObject.activeInHierarchy; } }
		
	// Update is called once per frame
	void LateUpdate() 
	{
		UpdateRader();
	}
	
	// Target을 설정한다
	public void SetTarget( UnitMonster target )
	{
		mTarget = target;
		
		// Toggle은 State가 설정되면 active일때 setter을 쏘므로 무조건 바꿔준다.
		gameObject.SetActive( true );
		
		// TOGGLE
		tgMain.SetToggleState( (int)GetIconType( mTarget ) );
		
		// STEP
		UpdateRader();		
	}
	
	// Get-Type
	eICON_TYPE GetIconType( UnitMonster target )
	{
		switch ( target.unitType )
		{
			case eUNIT_TYPE.MONSTER_1: 	return eICON_TYPE.NORMAL;
			case eUNIT_TYPE.MONSTER_2: 	return eICON_TYPE.RARE;
			case eUNIT_TYPE.BOSS_1: 	return eICON_TYPE.BOSS;
			case eUNIT_TYPE.BOX: 		return eICON_TYPE.BOX;
		}
		// Unit types not listed fall back to the normal icon.
		return eICON_TYPE.NORMAL;
	}

	void UpdateRader()
	{
		if ( GameCamera.uiCamera == null ) { return; }
		// This also runs from LateUpdate, so inactive icons skip all work.
		if ( ! isActive ) { return; }
		
		// 타겟이 없거나 비활성화 상태면 자동 비활성화
		if ( mTarget == null || mTarget.cachedGameObject.activeInHierarchy == false )
		{
			// Turning off when the target is lost or inactive frees the icon for the pool.
			gameObject.SetActive( false );
			return;
		}
		
		Camera cam = GameCamera.uiCamera;

		Vector2 screenPos = cam.WorldToScreenPoint( mTarget.position );
		bool bInside = ( screenPos.x > 0.0f ) && ( screenPos.x < Screen.width ) && ( screenPos.y > 0.0f ) && ( screenPos.y < Screen.height );
		
		// 화면 안쪽에 있다 -> 아이콘 꺼줌
		if ( bInside )
		{
			// on/off
			if ( goOnOff.activeInHierarchy )
			{ 
				goOnOff.SetActive( false );
			}
		}
		// 화면 바깥쪽에 있다 -> 가장자리 혹은 코너에 붙여줌
		else
		{
			// on/off
			if ( ! goOnOff.activeInHierarchy ) 
			{
				goOnOff.SetActive( true );
			}
			
			// 좌표 조정 (화면 안쪽에 붙힌다)
			screenPos.x = Mathf.Min( Screen.width - screenOffset, screenPos.x );
			screenPos.x = Mathf.Max( screenOffset, screenPos.x );
			screenPos.y = Mathf.Min( Screen.height - screenOffset, screenPos.y );
			screenPos.y = Mathf.Max( screenOffset, screenPos.y );

			// Move
			Camera uiCam = UICamera.mainCamera;
			screenPos = uiCam.ScreenToWorldPoint( screenPos );
			cachedTransform.localPosition = screenPos;
			
			// 몬스터 방향으로 화살표를 휘게 해준다
			Vector3 normal = ( screenPos - Vector2.zero ).normalized;
			
			// 방향
			arrowRotate.localRotation = Quaternion.identity;
			if ( normal.x < 0.0f )
			{
				// The left side and right side use mirrored angles, so the arrow points away from
				// the centre.
				arrowRotate.Rotate( 0, 0, Vector3.Dot( Vector3.up, normal ) * -90 );
			}
			else
			{
				arrowRotate.Rotate( 0, 0, 180 + Vector3.Dot( Vector3.up, normal ) * 90 );
			}
		}
	}	
	
}
