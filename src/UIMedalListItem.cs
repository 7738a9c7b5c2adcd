using UnityEngine;
using System;

public class UIMedalListItem : MonoBehaviour 
{
	public UIButton btnBG;
	public UILabel txtItemName;
	public UILabel txtPrice;
	public UISprite spIcon;
	
	public GameObject goProduct;
	public GameObject goSoldOut;		// 품절
	public GameObject goSpecial;		// 내용물이 늘어난 최초 3번째 아이템
	public GameObject goSpecialSelect;	// 3번째에서 -> Product 를 구입하면 내용물이 덜어진 Special 3번재 아이템이 갱신된다
	
	// Data
	public Data_Shop_MedalRow 	dataRow { get; set; }
	
	/// <summary>
	/// Slot 3 is the special one, and its count and price come from the special columns.
	/// </summary>
	public bool isSpecial { get { return ( 3 == itemSlot ); } }
	public bool isSoldOut { get; protected set; }
	public int 	itemSlot { get; protected set; } // [0~2:상품], 3:special, 4:Hide(품절됨)
	public int 	itemCount { get { return isSpecial ? dataRow.m_SpecialCount : dataRow.m_Count; } }
	public int 	itemPrice { get { return isSpecial ? dataRow.m_SpecialPrice : dataRow.m_Price; } }
	
	// EVENT
	public Action<UIMedalListItem> EventTab;
	
	// Use this for initialization
	void Start () 
	{
		btnBG.SetEventOnClick( ( GameObject go ) =>
		{ 
			if ( EventTab != null ) { EventTab( this ); }
		});
	}
	
	public void SetData( Data_Shop_MedalRow row, int slot, bool soldout )
	{
		dataRow = row;
		itemSlot = slot;
		isSoldOut = soldout;
		
		goSoldOut.SetActive( soldout );
		goProduct.SetActive( ! soldout );
		goSpecial.SetActive( isSpecial && ! isSoldOut );
		
		// 품절된 상품은 부분 설정을 할 필요없이 해당 GO만 활성화시키고 끝
		if ( dataRow == null || soldout ) { return; }
		
		txtItemName.text = GetItemName( dataRow );
		txtPrice.text = itemPrice.ToString( "N0" );
		spIcon.spriteName = dataRow.m_Icon;
	}
	
	// Text : 아이템 이름 + 수량
	string GetItemName( Data_Shop_MedalRow row )
	{
		return STR.To( "ITEM_MEDAL_SHOP_LIST_", row.m_ItemIndex ).Replace( "[#COUNT]", itemCount.ToString() );
	}
	
	// Sold-out
	public void SetSoldOut()
	{
		isSoldOut = true;
		
		goSoldOut.SetActive( true );
		goProduct.SetActive( false );
		goSpecial.SetActive( false );
	}
	
	// select
	public void Select( bool tf )
	{
		// Selecting a normal slot disables its button, while the special slot stays clickable when
		// selected.
		btnBG.isEnabled = ! ( tf && ! isSpecial );
		goSpecialSelect.SetActive( tf );
	}
	
}
