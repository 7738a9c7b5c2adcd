using System.Collections.Generic;

using UnityEngine;

/// <summary>
/// 영지 보너스 팝업
/// </summary>
public class PopupKingdomBonus : PopupBase
{
	/// <summary>
	/// 닫기 버튼
	/// </summary>
	public UIButton btnClose;
	/// <summary>
	/// 스크롤 뷰
	/// </summary>
	public UIScrollView viewScroll;
	/// <summary>
	/// 항목 그리드
	/// </summary>
	public UIGrid gridList;
	/// <summary>
	/// 제목
	/// </summary>
	public UILabel txtTitle;
	/// <summary>
	/// 알림
	/// </summary>
	public UILabel txtNotice;
	/// <summary>
	/// 항목 프리팹
	/// </summary>
	public GameObject prefabItem;
	/// <summary>
	/// 골드
	/// </summary>
	public UILabel txtBonusGold;
	/// <summary>
	/// 자원 1
	/// </summary>
	public UILabel txtBonusMat1;
	/// <summary>
	/// 자원 2
	/// </summary>
	public UILabel txtBonusMat2;
	/// <summary>
	/// 자원 3
	/// </summary>
	public UILabel txtBonusMat3;
	/// <summary>
	/// 자원 4
	/// </summary>
	public UILabel txtBonusMat4;

	/// <summary>
	/// 항목 목록
	/// </summary>
	private List<UIKingdomBonusListItem> mItemList = new List<UIKingdomBonusListItem>();

	/// <summary>
	/// 시작
	/// </summary>
	private void Start()
	{
		NGUIExtensions.SetEventOnClick(this.btnClose, (go) => {
			this.Hide();
		});

		this.txtNotice.text = STR.SYS_UI_KINGDOM_BONUS_INFO;
		this.txtTitle.text = STR.SYS_UI_TITLE_KINGDOM_BONUS;
	}

	/// <summary>
	/// 팝업 보여주기
	/// </summary>
	/// <param name="obj"></param>
	protected override void OnShow(IParam obj)
	{
		// 리스트 만들기
		this.InitializeList();

		// 데이터 갱신
		this.RefreshData();
	}

	/// <summary>
	/// 팝업 닫기
	/// </summary>
	protected override void OnHide()
	{
	}

	/// <summary>
	/// 리스트 초기화
	/// </summary>
	private void InitializeList()
	{
		// The list is built once; later opens reuse the items and only refresh their data.
		if (this.mItemList.Count > 0)
			return;
		
		// 데이터
		var m_Data = TableManager._DATA_KINGDOMBONUS.m_Data;
		foreach (var row in m_Data.Values)
		{
			var listitem = GameObject.Instantiate(
				this.prefabItem
			);

			listitem.transform.parent = this.gridList.transform;
			// Scale is reset after reparenting under the grid so items are not distorted by the
			// parent transform.
			listitem.transform.localScale = Vector3.one;

			var cmp = listitem.GetComponent<UIKingdomBonusListItem>();
			cmp.SetData(row);
			cmp.SetGrid(this.gridList);
			cmp.SetScrollView(this.viewScroll);

			this.mItemList.Add(cmp);
		}

		this.gridList.Reposition();
		this.viewScroll.ResetPosition();
	}

	/// <summary>
	/// 데이터 갱신
	/// </summary>
	private void RefreshData()
	{
		// 아이템 갱신
		foreach (var item in this.mItemList)
		{
			item.Refresh();
		}
		// Resource kinds missing from the bonus map are shown as "0%" instead of failing on
		// lookup.
		var bonus = GameManager.STAGE.GetKingdomBonus();
		eITEM_INDEX index = eITEM_INDEX.COIN;
		// 골드
		this.txtBonusGold.text = (bonus.ContainsKey(index) == true) ? bonus[index] + "%" : "0%";
		// 자원 1
		index = eITEM_INDEX.MAT_202;
		this.txtBonusMat1.text = (bonus.ContainsKey(index) == true) ? bonus[index] + "%" : "0%";
		// 자원 2
		index = eITEM_INDEX.MAT_204;
		this.txtBonusMat2.text = (bonus.ContainsKey(index) == true) ? bonus[index] + "%" : "0%";
		// 자원 3
		index = eITEM_INDEX.MAT_203;
		this.txtBonusMat3.text = (bonus.ContainsKey(index) == true) ? bonus[index] + "%" : "0%";
		// 자원 4
		index = eITEM_INDEX.MAT_205;
		this.txtBonusMat4.text = (bonus.ContainsKey(index) == true) ? bonus[index] + "%" : "0%";
	}
}
