using System.Collections;
using System.Collections.Generic;

using UnityEngine;

/// <summary>
/// 영지 정보 팝업
/// </summary>
public class PopupKingdomInfo : PopupBase
{
	/// <summary>
	/// 닫기
	/// </summary>
	public UIButton btnClose;
	/// <summary>
	/// 아이콘
	/// </summary>
	public UISprite spIcon;
	/// <summary>
	/// 구글 ID
	/// </summary>
	public UILabel txtGoogleID;
	/// <summary>
	/// 레벨 텍스트
	/// </summary>
	public UILabel txtLevel;
	/// <summary>
	/// 퍼센트
	/// </summary>
	public UILabel txtExpPer;
	/// <summary>
	/// 제목
	/// </summary>
	public UILabel txtTitle;
	/// <summary>
	/// 바
	/// </summary>
	public UIProgressBar barExp;
	/// <summary>
	/// 스크롤 뷰
	/// </summary>
	public UIScrollView viewScroll;
	/// <summary>
	/// 항목 그리드
	/// </summary>
	public UIGrid gridList;
	/// <summary>
	/// 항목 프리팹
	/// </summary>
	public GameObject prefabItem;

	/// <summary>
	/// 항목 목록
	/// </summary>
	private List<UIKingdomInfoListItem> mItemList = new List<UIKingdomInfoListItem>();
	/// <summary>
	/// 보상 목록
	/// </summary>
	private HashSet<int> mReciveList = new HashSet<int>();

	/// <summary>
	/// 시작
	/// </summary>
	private void Start()
	{
		NGUIExtensions.SetEventOnClick(this.btnClose, (go) => {
			this.Hide();
		});
		
		txtTitle.text = STR.SYS_UI_TITLE_KINGDOM_INFO;
	}

	/// <summary>
	/// 팝업 보여주기
	/// </summary>
	/// <param name="obj"></param>
	protected override void OnShow(IParam obj)
	{
		// 리스트 만들기
		this.InitializeList();

		// 도신 이미지 넣기
		Data_ChaRow row = TableManager._DATA_CHA.GetRow(BattleManager.SELECT_CHARACTER);
		if (row != null)
		{
			this.spIcon.spriteName = UIFace.To(row.m_Face, UIFace.eFACE.NORMAL);
		}
		// 구글 ID를 넣어준다
		this.txtGoogleID.text = SDKManager.VELROVO.UserID;
		// 레벨 표기
		this.txtLevel.text = STR.SYS_TEXT_KINGDOM_LV.Replace(
			"[#LEVEL]", 
			GameManager.ACCOUNT.accountLevel.ToString()
		);
		
		// 경험치 업데이트
		this.UpdateExp();
	}

	/// <summary>
	/// 팝업 닫기
	/// </summary>
	protected override void OnHide()
	{
		this.mReciveList.Clear();
	}

	/// <summary>
	/// 리스트 초기화
	/// </summary>
	private void InitializeList()
	{
		if (this.mItemList.Count > 0)
			return;

		// 데이터
		var m_Data = TableManager._DATA_ACCOUNTBONUS.m_Data;
		foreach (var row in m_Data.Values)
		{
			var listitem = GameObject.Instantiate(
				this.prefabItem
			);

			listitem.transform.parent = this.gridList.transform;
			listitem.transform.localScale = Vector3.one;

			var cmp = listitem.GetComponent<UIKingdomInfoListItem>();
			cmp.SetData(row, this.EventTabRecive);
			cmp.SetGrid(this.gridList);
			cmp.SetScrollView(this.viewScroll);

			this.mItemList.Add(cmp);
		}

		this.gridList.Reposition();
		this.viewScroll.ResetPosition();
	}

	/// <summary>
	/// 보상 받기 
	/// </summary>
	/// <param name="item"></param>
	private void EventTabRecive(UIKingdomInfoListItem item)
	{
		// 달성 여부 확인
		var row = item.dataRow;

		// A reward can be claimed only when the account level reaches the row's index and the
		// account reports it as available.
		var isGetLevel = (row.m_UniqueIndex <= GameManager.ACCOUNT.accountLevel);
		// 보상 여부 체크
		var isGetReward = (GameManager.ACCOUNT.HaveAccountReward(row.m_UniqueIndex) == true);

		if (isGetLevel == false || isGetReward == false)
			return;
		// The set blocks repeat taps while the delayed claim is still pending for the same reward.
		if (this.mReciveList.Contains(row.m_UniqueIndex))
			return;
		this.mReciveList.Add(row.m_UniqueIndex);
		
		// 처리
		this.StopCoroutine(this.coWaitForReward(item, row));
		this.StartCoroutine(this.coWaitForReward(item, row));
	}

	/// <summary>
	/// 보상획득 처리 대기
	/// </summary>
	/// <param name="item"></param>
	/// <param name="row"></param>
	/// <returns></returns>
	private IEnumerator coWaitForReward(UIKingdomInfoListItem item, Data_AccountBonusRow row)
	{
		eITEM_INDEX itemidx = (eITEM_INDEX)row.m_ItemIndex;
		int count = row.m_ItemCount;

		if(itemidx != eITEM_INDEX.NONE)
		{
			// 보상 처리
			// 파티클 
			for (int i = 0; i < Mathf.Min(count, 20); i++) 
			{
				// 파티클 처리
				UIMaterialManager.Show(itemidx, item.btnMain.transform.position);
			}
			UIMaterialManager.ShowText(itemidx, count, 1.5f);

			yield return new WaitForSeconds(1.5f);
			
			// 획득 처리
			GameManager.AddMaterial(itemidx, count);
			// 받음 처리
			GameManager.ACCOUNT.ReciveAccountReward(row.m_UniqueIndex);
			// 젬 획득
			if(itemidx == eITEM_INDEX.CASH)
			{
				// 다이아몬드 획득 분석
				AnalyticsManager.GemTrackingAdd(count, eTRACKING_TYPE.achievement, eTRACKING_ID.accountReward);
			}

			// 갱신
			item.SetData(row, null);
		}
	}

	/// <summary>
	/// 경험치 갱신
	/// </summary>
	private void UpdateExp()
	{
		var per = 0f;
		var nowexp = 0;
		var maxexp = 0;

		// The loop runs once and uses break as an early exit; a missing row or zero experience
		// requirement leaves 0% and 0/0.
		while (true)
		{
			var row = TableManager._DATA_ACCOUNTLEVEL.GetRow(GameManager.ACCOUNT.accountLevel);

			// Error
			if (row == null)
				break;

			// Error or Max
			if (row.m_AccountEXP == 0)
				break;
			
			nowexp = GameManager.ACCOUNT.accountExp;
			maxexp = row.m_AccountEXP;			
			// Progress is a fraction of the level requirement, e.g. 150 of 600 gives 0.25, shown
			// as "25%(150/600)".
			per = (nowexp * 1f / maxexp);
			break;
		}

		this.txtExpPer.text = per.ToString("p0") + "(" + nowexp + "/" + maxexp + ")";
		this.barExp.value = per;		
	}
}
