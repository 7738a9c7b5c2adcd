/*
 * Character preview scene. Start registers testTarget as the battle player, builds a scrolling
 * list of characters, and wires the Attack, Skill and Exit buttons. Clicking a list entry spawns
 * that character at the origin as a level-1 unit aimed at testTarget, and kills the previous unit
 * first. Update handles the keys: F9 toggles the UI, F5 and F6 trigger attack and skill, Q and E
 * rotate the unit, W, S, A and D move it, and Z and X change the camera field of view.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

public class SoundTestScene : MonoBehaviour 
{
	public GameObject goMainUI;
	public GameObject prefabCharacterListItem;
	public UIScrollView viewCharacter;
	public UIGrid grCharacter;
	public Camera mainCamera;
	public UIButton btnAttack;
	public UIButton btnSkill;
	public UIButton btnExit;

	private GameObject goMainCharacter;
	public  BaseUnit   testTarget;

	private float moveSpeed = 30.0f;
	private float rotateSpeed = 60.0f;
	private bool isHideUI;

	private void Start()
	{
		BattleManager.SetPlayer( testTarget );

		CreateCharacterList();

		btnAttack.SetEventOnClick( (go) => { PlayAttack(); } );
		btnSkill .SetEventOnClick( (go) => { PlaySkill();  } );
		btnExit  .SetEventOnClick( (go) => { SceneManager.LoadScene( GameManager.SCENE_GARRISON ); } );
	}

	private void CreateCharacterList()
	{
		HashSet<string> hsSet = new HashSet<string>();

		foreach( Data_ChaRow rowCha in TableManager._DATA_CHA.m_Data.Values )
		{
			// Playable rows are skipped. The set keeps only the first row for each resource path,
			// so rows that share a model appear once in the list.
			if ( rowCha.IsPlayerble() ) continue;
			if ( hsSet.Contains( rowCha.m_Resource ) ) continue;

			hsSet.Add( rowCha.m_Resource );

			GameObject goItem = GameObject.Instantiate( prefabCharacterListItem );
			// MakeCharacter looks the row up by the clicked object's name, so this name must stay
			// the row's unique index.
			goItem.name = rowCha.m_UniqueIndex;
			goItem.transform.parent = grCharacter.transform;

			goItem.GetComponentInChildren< UIButton >().SetEventOnClick( r => { MakeCharacter( r.name ); } );
			goItem.GetComponentInChildren< UILabel  >().text = rowCha.m_HeroName + "\n(" + rowCha.m_UniqueIndex + ")";
		}

		// Lays out the new children in the grid, then moves the scroll view back to its starting
		// position.
		grCharacter.Reposition();
		viewCharacter.ResetPosition();
	}

	private void MakeCharacter( string key )
	{
		Data_ChaRow rowCha = TableManager._DATA_CHA.GetRow( key );

		// The old unit is not destroyed directly. It goes through its own death path: hp is set to
		// 0, then OnActionDead is called.
		if ( null != goMainCharacter )
		{
			goMainCharacter.GetComponent< BaseUnit >().hp = 0;
			goMainCharacter.GetComponent< BaseUnit >().OnActionDead();
		}

		// The as cast gives null when the loaded asset is not a GameObject.
		goMainCharacter = GameObject.Instantiate( Resources.Load( rowCha.m_Resource ), Vector3.zero, Quaternion.identity ) as GameObject;
		goMainCharacter.transform.localPosition = new Vector3( 0.0f, 0.0f, 0.0f );

		BaseUnit unit = goMainCharacter.GetComponent< BaseUnit >();
		if ( unit )
		{
			BaseUnit.BaseUnitParam param = new BaseUnit.BaseUnitParam();

			param.level         = 1;
			param.chaRow        = rowCha;
			param.levelRow      = TableManager._DATA_CHA_BASELEVEL.GetRow( rowCha.m_UniqueIndex );
			param.spawnPosition = Vector3.zero;

			unit.Create( param );

			unit.targetUnit = testTarget;

			// With the agent disabled, the unit moves only through the transform changes made in
			// Update.
			unit.agent.enabled = false;

			// The skill button is shown only for UnitBoss units. F6 reaches PlaySkill, which also
			// returns early for any other unit.
			btnSkill.SetActive( unit as UnitBoss != null );
		}
		// + 골렘 예외
		UnitGolem golem = unit as UnitGolem;
		// If unit is null, the as cast is null too, so this step is skipped.
		if ( golem ) golem.splitCount = 0;
	}

	private void PlayAttack()
	{
		if ( null == goMainCharacter ) return;

		BaseUnit unit = goMainCharacter.GetComponent< BaseUnit >();
		if ( null == unit ) return;

		unit.OnAttackStart();
	}

	private void PlaySkill()
	{
		if ( null == goMainCharacter ) return;

		UnitBoss boss = goMainCharacter.GetComponent< UnitBoss >();
		if ( null == boss ) return;

		boss.OnSkill();
	}

	private void Update()
	{
		// The UI visibility is applied before F9 is read, so a toggle takes effect on the next
		// frame.
		goMainUI.SetActive( !isHideUI );

		if ( Input.GetKeyUp( KeyCode.F9 ) )
			isHideUI = !isHideUI;
		
		if ( Input.GetKeyUp( KeyCode.F5 ) )
			PlayAttack();
		if ( Input.GetKeyUp( KeyCode.F6 ) )
			PlaySkill();

		if ( null != goMainCharacter )
		{
			if ( Input.GetKey( KeyCode.Q ) )
				goMainCharacter.transform.Rotate( Vector3.up, Time.deltaTime * rotateSpeed );
			if ( Input.GetKey( KeyCode.E ) )
				goMainCharacter.transform.Rotate( Vector3.up, Time.deltaTime * -rotateSpeed );

			// Movement changes the local position along fixed axes, whatever the unit's rotation:
			// W and S move along z, A and D along x, at 30 units per second.
			if ( Input.GetKey( KeyCode.W ) )
			{
				Vector3 vecPosition = goMainCharacter.transform.localPosition;
				vecPosition.z += Time.deltaTime * moveSpeed;
				goMainCharacter.transform.localPosition = vecPosition;
			}

			if ( Input.GetKey( KeyCode.S ) )
			{
				Vector3 vecPosition = goMainCharacter.transform.localPosition;
				vecPosition.z -= Time.deltaTime * moveSpeed;
				goMainCharacter.transform.localPosition = vecPosition;
			}

			if ( Input.GetKey( KeyCode.A ) )
			{
				Vector3 vecPosition = goMainCharacter.transform.localPosition;
				vecPosition.x += Time.deltaTime * moveSpeed;
				goMainCharacter.transform.localPosition = vecPosition;
			}

			if ( Input.GetKey( KeyCode.D ) )
			{
				Vector3 vecPosition = goMainCharacter.transform.localPosition;
				vecPosition.x -= Time.deltaTime * moveSpeed;
				goMainCharacter.transform.localPosition = vecPosition;
			}
		}

		// The field of view changes by 10 degrees per second while the key is held. This code sets
		// no limit on it.
		if ( Input.GetKey( KeyCode.Z ) )
			mainCamera.fieldOfView += Time.deltaTime * 10.0f;
		if ( Input.GetKey( KeyCode.X ) )
			mainCamera.fieldOfView -= Time.deltaTime * 10.0f;
	}
}
