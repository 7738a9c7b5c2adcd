/*
 * A level-up choice card made of a back node and a front node. SetData fills the front with the
 * stat's name, rank and description, plus its current value and its value after one more level.
 * Taps on the select sprite go to _EventTabSelect. The animation methods drive NGUI position and
 * alpha tweens on the two nodes and spawn copies of prefabTurnEffect.
 */
using UnityEngine;
using System;

public class UISkillCard : MonoBehaviour 
{
	public GameObject goBack;
	public GameObject goFront;
	public UILabel txtName;
	public UILabel txtRank;
	public UILabel txtComment;
	public UILabel txtStat;
	public UILabel txtPrevValue;
	public UILabel txtNextValue;
	public UISprite spIcon;
	public UISprite spSelect;
	public GameObject prefabTurnEffect;
	
	// Event
	public Action<UISkillCard> _EventTabSelect;

	void Start()
	{
		spSelect.SetEventOnClick( ( GameObject go ) => 
		{
			if ( _EventTabSelect != null ){ _EventTabSelect( this ); }
		});
	}


	// Lv-Data
	public Data_Cha_NorLevelRow mRow;
	public void SetData( Data_Cha_NorLevelRow row, BaseUnit target )
	{
		mRow = row;
		
		goBack.SetActive( true );
		goFront.SetActive( true );
		
		eLEVEL_TYPE type = row.LevelType();
		
		txtName.text = STR.To( row.m_Name );
		
		int level = target.GetLevel( type );
		
		// 3차 진화에서 표기 Rank-Level을 따로 표시하기로
		if ( txtRank )
		{
			txtRank.text = target.GetLevelRank( type ).ToString();
		}
		
		txtComment.text = STR.To( row.m_Comment );
		// The stat line shows the level one above GetLevel, so level 2 displays as 3.
		txtStat.text = row.m_StatName.Replace( "[#LEVEL]", (level + 1).ToString() );
		spIcon.spriteName = row.m_Icon;
		
		// Prev-Level-Value
		float 	prevValue = 0;
		// nextValue is the gain from one more level. It is added to prevValue for the second
		// label.
		float 	nextValue = target.GetLevelValue( type, 1 );
		string 	formatter = "{0:G}";
		switch ( type )
		{
			case eLEVEL_TYPE.ATTACK: 		prevValue = target.AttackDamageForValue; break;
			case eLEVEL_TYPE.DEFENCE: 		prevValue = target.defence; break;
			case eLEVEL_TYPE.SHIELD: 		prevValue = target.maxShield; break;
			case eLEVEL_TYPE.MAX_HP: 		prevValue = target.maxHP; break;
			case eLEVEL_TYPE.ATTACK_SPEED: 	prevValue = target.attackSpeedForValue; break;
			case eLEVEL_TYPE.MOVE_SPEED: 	prevValue = target.moveSpeedForValue; break;
			case eLEVEL_TYPE.CRI_CHANCE: 	prevValue = target.criChanceForValue; break;
			case eLEVEL_TYPE.HP_REGEN: 		prevValue = target.HpRegen; break;
			case eLEVEL_TYPE.CRI_DAMAGE: 	prevValue = target.criDamage; break;
		}
		

		// SET-FORMAT
		switch ( type )
		{
			case eLEVEL_TYPE.ATTACK_SPEED: 
				// Attack speed is not rounded and keeps two decimals, so 1.25 with a 0.1 gain
				// shows 1.25 and 1.35.
				formatter = "{0:F2}";
				break;
				
			case eLEVEL_TYPE.CRI_CHANCE: 
				// Each value is capped at 100 on its own before the two are summed, so a current
				// chance of 120 shows as 100.0.
				prevValue 	= Mathf.Min( prevValue, 100f );
				nextValue 	= Mathf.Min( nextValue, 100f );
				
				formatter 	= "{0:F1}";
				break;

			default:
				// Other types round both values up, so a current 12.2 with a gain of 3.1 shows 13
				// and 17.
				prevValue	= Mathf.Ceil( prevValue );
				nextValue 	= Mathf.Ceil( nextValue );
				break;
		}
		
		txtPrevValue.text = row.m_StatValue.Replace( "[#VALUE]", string.Format( formatter, prevValue ) );
		txtNextValue.text = row.m_StatValue.Replace( "[#VALUE]", string.Format( formatter, prevValue + nextValue ) );
	}
	
	// Reset Animation : 하늘에서 떨어지는 것처럼 보이게 만들기
	public void ResetAnimation( float delay )
	{
		// Both nodes jump to world zero and tween to this card's position after the delay. The
		// front also fades to alpha 0 in 0.1 s with no delay, and Show later fades it back in.
		goBack.transform.position = Vector3.zero;
		TweenPosition back = TweenPosition.Begin( goBack, .3f, transform.position, true );
		back.from = Vector3.zero;
		back.delay = delay;

		// Front-Node
		goFront.transform.position = Vector3.zero;
		TweenPosition front = TweenPosition.Begin( goFront, .3f, transform.position, true );
		front.from = Vector3.zero;
		front.delay = delay;
		
		TweenAlpha tween = TweenAlpha.Begin( goFront, .1f, 0f );
	}
	
	// 선택 애니메이션 : 폭죽처럼 터지게 하기
	public void SelectionAnimation( bool tf )
	{
		// When chosen, both nodes and a new effect tween to world point (0, -40, 0) after 0.3 s.
		// Otherwise both nodes tween at once from local zero up to local y 800.
		if ( tf ) 
		{
			// Effect 띄우기
			GameObject obj = GameObject.Instantiate( prefabTurnEffect, goFront.transform.position, Quaternion.identity );
			
			// Back-Node
			TweenPosition back = TweenPosition.Begin( goBack, .3f, new Vector3( 0f, -40f, 0f ), true );
			back.delay = .3f;
			
			// Front-Node
			TweenPosition front = TweenPosition.Begin( goFront, .3f, new Vector3( 0f, -40f, 0f ), true );
			front.delay = .3f;

			// Effect
			TweenPosition effect = TweenPosition.Begin( obj, .3f, new Vector3( 0f, -40f, 0f ), true );		
			effect.delay = .3f;
		}
		else
		{
			// Back-Node
			goBack.transform.localPosition = Vector3.zero;
			TweenPosition back = TweenPosition.Begin( goBack, .3f, new Vector3( 0f, 800f, 0f ), false );
			back.from = Vector3.zero;
			back.delay = 0f;
			
			// Front-Node
			goFront.transform.localPosition = Vector3.zero;
			TweenPosition front = TweenPosition.Begin( goFront, .3f, new Vector3( 0f, 800f, 0f ), false );
			front.from = Vector3.zero;
			front.delay = 0f;
		}
	}
	
	// 선택되어있는지 여부
	public void Selection( bool tf )
	{
		// When selected, both nodes and a new effect tween to 30 units above the card in world
		// space after 0.1 s. When cleared, both nodes are put back at local zero.
		if ( tf ) 
		{
			// Pos
			Vector3 pos = transform.position + new Vector3( 0, 30f, 0 );
			
			// Effect 띄우기
			GameObject obj = GameObject.Instantiate( prefabTurnEffect, transform.position, Quaternion.identity );
			
			// Back-Node
			TweenPosition back = TweenPosition.Begin( goBack, .1f, pos, true );			
			back.delay = .1f;			
			
			// Front-Node
			TweenPosition front = TweenPosition.Begin( goFront, .1f, pos, true );			
			front.delay = .1f;
			
			// Effect
			TweenPosition effect = TweenPosition.Begin( obj, .1f, pos, true );		
			effect.delay = .1f;
		}
		else
		{
			// Back-Node
			goBack.transform.localPosition = Vector3.zero;
			TweenPosition back = TweenPosition.Begin( goBack, .1f, new Vector3( 0f, 0f, 0f ), false );
			back.from = Vector3.zero;
			back.delay = 0f;
			
			// Front-Node
			goFront.transform.localPosition = Vector3.zero;
			TweenPosition front = TweenPosition.Begin( goFront, .1f, new Vector3( 0f, 0f, 0f ), false );
			front.from = Vector3.zero;
			front.delay = 0f;
		}
	}
	
	/// <summary>
	/// Hides the back, fades the front to full alpha in 0.1 s, and spawns a turn effect at the
	/// card.
	/// </summary>
	public void Show()
	{
		// Back-Hide
		goBack.SetActive( false );
		goFront.SetActive( true );
		
		// Front-Enable
		TweenAlpha tween = TweenAlpha.Begin( goFront, .1f, 1f );
		
		// Poping
		GameObject obj = GameObject.Instantiate( prefabTurnEffect, transform.position, Quaternion.identity );
	}
}
