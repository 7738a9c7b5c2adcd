using System;
using System.Collections.Generic;
using System.Text;
using LC.MiniJSON;
using UnityEngine;

/// <summary>
/// 상점 팝업(전당포)
/// </summary>
public class PopupColosseumShop : PopupBase
{
	/// <summary>
	/// Carries the slot index of the building whose shop is opened; every save key and build lookup
	/// is derived from it.
	/// </summary>
	public class Params : IParam
	{
		public int mIndex = 0;

		public Params(int index)
		{
			this.mIndex = index;
		}
	}

	/// <summary>
	/// 상점 레벨 레이블
	/// </summary>
	public UILabel txtShopLevel;
	/// <summary>
	/// 현재 메달 레이블
	/// </summary>
	public UILabel txtMyMedal;
	/// <summary>
	/// 상점 알림 레이블
	/// </summary>
	public UILabel txtShopNotice;
	/// <summary>
	/// 상점품목 갱신 가격 레이블
	/// </summary>
	public UILabel txtRefreshPrice;
	/// <summary>
	/// 상점품목 갱신 메시지
	/// </summary>
	public UILabel txtRefreshMessage;
	/// <summary>
	/// 닫기 버튼
	/// </summary>
	public UIButton btnClose;
	/// <summary>
	/// 갱신 버튼 
	/// </summary>
	public UIButton btnRefresh;
	/// <summary>
	/// 갱신 버튼 (무료)
	/// </summary>
	public UIButton btnRefresh_Free;
	/// <summary>
	/// 구매 버튼
	/// </summary>
	public UIButton btnBuy;
	/// <summary>
	/// 무료 갱신 버튼 레이블
	/// </summary>
	public UILabel txtFreeRefresh;
	/// <summary>
	/// 유료 갱신 버튼 레이블
	/// </summary>
	public UILabel txtCashRefresh;

	/// <summary>
	/// 목록
	/// </summary>
	public List<UIMedalListItem> mItemList = new List<UIMedalListItem>();

	// 건물 타입
	private eBUILD_TYPE mType;
	// 건물 레벨
	private int mLevel;
	// 웨이브 
	private int mWave;
	// 데이터 
	private Data_BuildRow mRow;
	// 건물 인덱스
	private int mIndex
	{
		get
		{
			return this.mParams.mIndex;
		}
	}
	// 파라메터
	private Params mParams;
	// 선택 아이템
	private UIMedalListItem mSelectItem;

	// 시작
	private void Start()
	{
		NGUIExtensions.SetEventOnClick(btnClose, (go) => {
			this.Hide();
		});
		NGUIExtensions.SetEventOnClick(btnRefresh, EventTabRefresh);
		NGUIExtensions.SetEventOnClick(btnRefresh_Free, EventTabRefreshFree);
		NGUIExtensions.SetEventOnClick(btnBuy, this.EventTabBuy);

		txtRefreshPrice.text = GameManager.REFRESH_PRICE.ToString();
		txtFreeRefresh.text = STR.SYS_UI_BTN_FREE_REFRESH;
		txtCashRefresh.text = STR.SYS_UI_BTN_CASH_REFRESH;
		txtShopNotice.text = STR.SYS_SHOP_MEDAL_NOTICE;
	}

	/// <summary>
	/// 갱신 이벤트
	/// </summary>
	/// <param name="go"></param>
	private void EventTabRefresh(GameObject go)
	{
		// 갱신
		var s = new PopupShopRefresh.Params(()=>{
			// The refresh only happens when the cash is actually spent, so a failed payment leaves
			// the current stock and sold-out flags untouched.
			if(GameManager.UseCash(GameManager.REFRESH_PRICE) == true)
			{
				this.mSelectItem = null;
				this.UpdateShopList(true);

				// 다이아몬드 사용 분석
				AnalyticsManager.GemTrackingUse(GameManager.REFRESH_PRICE, eTRACKING_TYPE.shopRefresh, eTRACKING_ID.refreshColosseumShop);
			}
		});
		PopupManager.ActivePopup<PopupShopRefresh>(s);
	}

	/// <summary>
	/// 갱신 이벤트 (무료)
	/// </summary>
	/// <param name="go"></param>
	private void EventTabRefreshFree(GameObject go)
	{
		// The selected slot is cleared first because the reroll replaces every slot and the old
		// selection would point at stale data.
		this.mSelectItem = null;

		// 갱신
		this.UpdateShopList(true);

		// 처리
		GameManager.BUILD.GetReward(this.mIndex, this.mRow);

		// 웨이브 갱신
		this.mWave = GameManager.BUILD.GetWave(this.mIndex);

		// 갱신 UI 업데이트
		this.UpdateRefreshUI();
	}

	/// <summary>
	/// 구매 이벤트
	/// </summary>
	/// <param name="go"></param>
	private void EventTabBuy(GameObject go)
	{
		if (this.mSelectItem == null)
			return;

		var row = this.mSelectItem.dataRow;
		// A slot with no row or already sold out cannot be bought, which also blocks a double
		// purchase of one slot.
		if (row == null || this.mSelectItem.isSoldOut)
			return;

		// 메달 사용
		if (GameManager.UseMedal(this.mSelectItem.itemPrice))
		{
			// 획득 처리
			GameManager.AddMaterial(row.m_ItemIndex, this.mSelectItem.itemCount);

			// 매진 처리
			this.SetSoldOut(this.mSelectItem.itemSlot, true);
			this.mSelectItem.SetSoldOut();
			this.mSelectItem = null;

			PopupMessageBox.Show("thank you.");
		}
	}
			
	/// <summary>
	/// 팝업 열림
	/// </summary>
	/// <param name="param"></param>
	protected override void OnShow(IParam param)
	{
		// The parameters must be cast first, since mIndex reads through mParams and every lookup
		// below depends on it.
		this.mParams = this.CAST_PARAM<Params>(param);

		// 현재 선택한 건물 정보를 알아온다
		this.mType = GameManager.BUILD.GetType(this.mIndex);
		this.mLevel = GameManager.BUILD.GetLevel(this.mIndex);
		this.mRow = TableManager._DATA_BUILD.GetRow(this.mType, this.mLevel);
		this.mWave = GameManager.BUILD.GetWave(this.mIndex);

		// 보유한 메달
		this.txtMyMedal.text = GameManager.ACCOUNT.totalMedal.ToString("N0");
		this.txtShopLevel.text = this.mLevel.ToString();
		this.mSelectItem = null;
		

		// 상품 목록 갱신
		this.UpdateShopList(false);

		// 갱신 UI 업데이트
		this.UpdateRefreshUI();
	}

	/// <summary>
	/// 갱신 버튼 UI 업데이트
	/// </summary>
	private void UpdateRefreshUI()
	{
		// Exactly one of the two refresh buttons is active: paid below the reward wave, free once
		// the wave reaches it.
		NGUIExtensions.SetActive(this.btnRefresh, this.mWave < this.mRow.m_RewardWave);
		NGUIExtensions.SetActive(this.btnRefresh_Free, this.mWave >= this.mRow.m_RewardWave);
		this.txtRefreshMessage.text = STR.SYS_SHOP_WAVE_REFRESH.Replace("[#WAVE]", mWave.ToString()).Replace("[#TOTAL]", this.mRow.m_RewardWave.ToString());
	}

	/// <summary>
	/// 저장 키
	/// </summary>
	private string SAVE_KEY
	{ 
		get
		{
			// The key includes both building index and level, e.g. index 3 at level 2 gives
			// "SHOP_LIST_MEDAL_3_2", so an upgrade starts a new stock.
			StringBuilder s = new StringBuilder();
			s.Append("SHOP_LIST_MEDAL_");
			s.Append(this.mIndex);
			s.Append("_");
			s.Append(this.mLevel);
			return s.ToString();
		}
	}

	/// <summary>
	/// 매진유무
	/// </summary>
	/// <param name="idx"></param>
	/// <returns></returns>
	private bool IsSoldOut(int idx)
	{
		// Each slot's sold-out flag sits under the list key plus "_" and the slot number; an unset
		// key does not read as 1.
		return (EncryptedPlayerPrefs.GetInt(this.SAVE_KEY + "_" + idx) == 1);
	}

	/// <summary>
	/// 매진 설정
	/// </summary>
	/// <param name="idx"></param>
	/// <param name="tf"></param>
	private void SetSoldOut(int idx, bool tf)
	{
		EncryptedPlayerPrefs.SetInt(this.SAVE_KEY + "_" + idx, (tf == true) ? 1 : 0);
	}

	/// <summary>
	/// 상품 목록 갱신
	/// </summary>
	private void UpdateShopList(bool refresh)
	{
		// 선착목록
		List<int> tmp_list = new List<int>();

		// 	저장된 데이터 가져오기
		string save = EncryptedPlayerPrefs.GetString(this.SAVE_KEY);
		var hash = StringExtensions.jsonDeserialize(save);
		// Saved stock is only read when deserialization succeeds; otherwise the list stays empty
		// and a new roll is forced below.
		if (hash != null)
		{
			for (var i = 0; i < mItemList.Count; i++)
			{
				// 아이템 목록 출력
				tmp_list.Add(hash.GetInt("key_itemidx" + i));
			}
		}

		// 새로고침 강제 또는 저장 데이터 없을 경우
		if (refresh == true || tmp_list.Count == 0)
		{
			// 가지고 있던 데이터 제거
			tmp_list.Clear();

			// 출력 데이터 뽑기
			var chance = GetChanceData();

			// 저장 값
			var set_hash = new Dictionary<string, object>();
			for (var i = 0; i < mItemList.Count; i++)
			{
				// 확률로 값 가져오기
				var item = chance.GetRandom();
				// 목록에 추가
				tmp_list.Add(item.m_UniqueIndex);

				// 남길 데이터 추가 
				set_hash.Add("key_itemidx" + i, item.m_UniqueIndex);

				// 구매여부 초기화
				this.SetSoldOut(i, false);
			}

			// 저장하기
			EncryptedPlayerPrefs.SetString(
				this.SAVE_KEY,
				Json.Serialize(set_hash)
			);
		}

		// item out
		for (var i = 0; i < tmp_list.Count; i++)
		{
			var item = TableManager._DATA_SHOP_MEDAL.GetRow(tmp_list[i]);
			// A saved index with no matching table row is shown as sold out rather than dropped,
			// keeping slot numbers aligned.
			if (item == null)
			{
				this.mItemList[i].SetSoldOut();
			}
			else
			{
				// 상품 목록 갱신
				this.mItemList[i].SetData(item, i, this.IsSoldOut(i));
			}

			// 선택해제 처리
			this.mItemList[i].Select(false);
			// The tap handler is reassigned on every rebuild, so each slot has one handler that
			// selects it and deselects the rest.
			this.mItemList[i].EventTab = (a) =>
			{
				this.mSelectItem = a;
				foreach (var b in this.mItemList)
				{
					b.Select(b == a);
				}
			};
		}
	}

	/// <summary>
	/// 데이터 확률
	/// </summary>
	private CChanceData<Data_Shop_MedalRow> GetChanceData()
	{
		var row = new CChanceData<Data_Shop_MedalRow>();
		foreach (var item in TableManager._DATA_SHOP_MEDAL.m_Data.Values)
		{
			// 상점 랭크 검사
			if (item.m_ShopRank != this.mLevel)
				continue;

			row.AddData(item, item.m_Chance);
		}
		return (row);
	}

	protected override void OnHide()
	{
	}

	/// <summary>
	/// 이벤트 등록
	/// </summary>
	private void OnEnable()
	{
		// Subscribing on enable and removing on disable keeps the medal label live only while the
		// popup is active.
		GameManager.ACCOUNT.EventChangeTotalMedal += this.EventMedalChange;
	}

	/// <summary>
	/// 이벤트 제거
	/// </summary>
	private void OnDisable()
	{
		GameManager.ACCOUNT.EventChangeTotalMedal -= this.EventMedalChange;
	}

	/// <summary>
	/// 메달 체인지
	/// </summary>
	private void EventMedalChange()
	{
		this.txtMyMedal.text = GameManager.ACCOUNT.totalMedal.ToString("N0");
	}
}
