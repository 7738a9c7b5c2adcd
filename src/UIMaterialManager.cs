/*
 * Singleton that animates reward icons flying from a start point to the matching currency or
 * material slot in trMaterial, and later shows a count label at that slot. The static Show and
 * ShowText do nothing until Awake has stored the instance. Icons and labels are pooled in two
 * lists: an inactive entry is reused, otherwise a prefab is instantiated under this object and
 * added to the list. Each icon follows a cubic Bezier whose progress is shaped by dropSpeedCurve,
 * and then hides itself.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIMaterialManager : MonoBehaviour 
{
	// 제조 또는 교환 완료, 스페셜 미션 보상 획득시에 사용하는 마테리얼 드랍과 텍스트 드랍을 합쳐서 표시하는 매니저
	// 진행 항목에 따라 해당  UI의 대항목을 받는다. 받는 항목은 재화 아이콘.
	
	public GameObject prefabObject;
	public Transform[] trMaterial;		// 코인, 캐시, 재료 아이콘의 위치
	public AnimationCurve dropSpeedCurve;
	
	// Singleton
	protected static UIMaterialManager instance { get; set; }
	void Awake()
	{
		instance = this;
	}

	// Queue
	protected List<UIMaterialDrop> mQueue = new List<UIMaterialDrop>();
	
	// Multy-Drop
	public static void Show( eITEM_INDEX idx, Vector3 startpos )
	{
		if ( instance == null )
		{
			return;
		}
		instance.AddMaterial( idx, startpos );
	}

	// 시작 위치에서 목표 위치로 드랍
	public int MaterialToIndex( eITEM_INDEX idx )
	{
		// -1 marks an item with no slot. Callers skip it, and they also skip any index past the
		// end of trMaterial.
		int _ind = -1;
		switch ( idx )
		{
			case eITEM_INDEX.COIN: _ind = 0; break;
			case eITEM_INDEX.CASH: _ind = 1; break;
			case eITEM_INDEX.MAT_202: _ind = 2; break;
			case eITEM_INDEX.MAT_203: _ind = 3; break;
			case eITEM_INDEX.MAT_204: _ind = 4; break;
			case eITEM_INDEX.MAT_205: _ind = 5; break;
		}
		return _ind;
	}
	// 애니메이션 속도
	public const float ANIMATION_SPEED = 1.5f; 
	void AddMaterial( eITEM_INDEX idx, Vector3 startpos )
	{
		int _ind = MaterialToIndex( idx );
		if ( _ind < 0 || _ind >= trMaterial.Length )
		{
			return;
		}
		
		// An icon becomes free again once it is inactive, which happens when its Hide wait ends.
		UIMaterialDrop ui = mQueue.Find( (UIMaterialDrop a) => { return ( a.isActive == false ); } );
		if ( null == ui )
		{
			GameObject obj = MonoBehaviour.Instantiate( prefabObject );
			obj.transform.parent = transform;

			ui = obj.GetComponent<UIMaterialDrop>();
			mQueue.Add( ui );
		}
		
		ui.Show( idx, startpos );
		StartCoroutine( coAnimation( ui, startpos, trMaterial[_ind].position ) );
	}	
	IEnumerator coAnimation( UIMaterialDrop ui, Vector3 startpos, Vector3 endpos )
	{
		Vector3 dir = Vector3.zero;
		dir.x = Random.Range( -1.0f, 1.0f ) * 5f; 
		// Y is always negative, so the drop point lies below the start point before the path bends
		// toward the target.
		dir.y = Random.Range( -0.5f, -1.0f ) * 1f;
		dir.Normalize();
		
		Vector3 droppos = startpos + dir * Random.Range( 100f, 200f );
		BezierData bezier;		bezier = new BezierData();
		Vector3 top = Vector3.Lerp( startpos, droppos, .3f );
		// dir.y is negative, so this pushes the first control point further down, by up to 200
		// units.
		top.y += ( dir.y * 200f );
		
		bezier.Bezier( startpos, top, droppos, endpos );
		float elapsed = 0.0f;
		while ( elapsed < 1.0f )
		{
			// With ANIMATION_SPEED at 1.5, progress grows by deltaTime / 1.5, so a flight lasts
			// about 1.5 seconds.
			float speed = ( 1.0f / ANIMATION_SPEED );
			elapsed += Time.deltaTime * speed;
			ui.transform.position = bezier.GetPointAtTime( dropSpeedCurve.Evaluate( elapsed ) );
			yield return true;
		}
		ui.Hide();
	}

	// 재화의 수량 표시
	static public void ShowText( eITEM_INDEX idx, int count, float delay = 1.5f )
	{
		if ( instance == null )
		{
			return;
		}
		instance.ShowRewardText( idx, count, delay );
	}
	
	public GameObject prefabObjectText;
	protected List<UIRewardText> mQueueText = new List<UIRewardText>();
	void ShowRewardText( eITEM_INDEX idx, int count, float delay )
	{
		StartCoroutine( coDelayShowText( idx, count, delay ) );
	}
	
	// Delay
	IEnumerator coDelayShowText( eITEM_INDEX idx, int count, float delay )
	{
		// The default delay of 1.5 seconds equals the flight time that ANIMATION_SPEED gives.
		yield return new WaitForSeconds( delay );
		
		int _ind = MaterialToIndex( idx );
		if ( _ind < 0 || _ind >= trMaterial.Length )
		{
			yield break;
		}

		UIRewardText ui = mQueueText.Find( (UIRewardText a) => { return ( a.isActive == false ); } );
		if ( null == ui )
		{
			GameObject obj = MonoBehaviour.Instantiate( prefabObjectText );
			obj.transform.parent = transform;

			ui = obj.GetComponent<UIRewardText>();
			mQueueText.Add( ui );
		}
		
		ui.Show( trMaterial[_ind].position, count, Color.white );
	}

	// Bezier
	public struct BezierData
	{
		private Vector3 p0, p1, p2, p3;
	
		public void Bezier( Vector3 v0, Vector3 v1, Vector3 v2, Vector3 v3 )
		{
			p0 = v0;
			p1 = v1;
			p2 = v2;
			p3 = v3;
		}
		
		/// <summary>
		/// Cubic Bezier: t = 0 returns p0 and t = 1 returns p3, and at t = 0.5 the four points are
		/// weighted 1/8, 3/8, 3/8 and 1/8.
		/// </summary>
		public Vector3 GetPointAtTime( float t )
		{
			float tComp = 1.0f - t;
			float tSquared = t * t;
			float tCompSquared = tComp * tComp;
			float tCompCubed = tCompSquared * tComp;
			float tCubed = tSquared * t;
		
			Vector3 result = ( tCompCubed * p0 );
			result += ( 3 * tCompSquared * t * p1 );
			result += ( 3 * tComp * tSquared * p2 );
			result += ( tCubed * p3 );
			
			return ( result );
		}
	}
}
