using UnityEngine;

public class PopupDistroy : PopupBase
{
	public class Params : IParam
	{
		public int mIndex;

		public Params(int index)
		{
			this.mIndex = index;
		}
	}

	/// <summary>
	/// 건물 아이콘
	/// </summary>
	public UISprite spIcon;

	/// <summary>
	/// 건물 레벨
	/// </summary>
	public UILabel txtLevel;

	/// <summary>
	/// 파괴 알림 메시지
	/// </summary>
	public UILabel txtNotice;
  
	/// <summary>
	/// Yes 버튼
	/// </summary>
	public UIButton btnYes;

	/// <summary>
	/// No 버튼
	/// </summary>
	public UIButton btnNo;
	
	/// <summary>
	/// 건물 인덱스
	/// </summary>
	private int mIndex
	{
		get
		{
			return (this.mParams.mIndex);
		}
	}

	/// <summary>
	/// 파라메터
	/// </summary>
	protected Params mParams;

	private eBUILD_TYPE mType;
	private int mLevel;
	private Data_BuildRow mRow;
	
	// BTN
	void Start()
	{
		NGUIExtensions.SetEventOnClick(this.btnNo, (go)=>{
			this.Hide();
		});
		NGUIExtensions.SetEventOnClick(this.btnYes, (go)=>{
			// The popup hides before the building is destroyed, and the destroy uses the index
			// captured in the parameters.
			this.Hide();
			GameManager.BUILD.Distroy(this.mParams.mIndex);
		});
		txtNotice.text = STR.SYS_UI_POPUP_DISTROY_NOTICE;
	}
	
	protected override void OnShow(IParam obj)
	{
		this.mParams = this.CAST_PARAM<Params>(obj);
		this.mType = GameManager.BUILD.GetType(this.mIndex);
		this.mLevel = GameManager.BUILD.GetLevel(this.mIndex);		
		this.mRow = TableManager._DATA_BUILD.GetRow(this.mType, this.mLevel);
		this.spIcon.spriteName = this.mRow.m_Icon;
		this.txtLevel.text = this.mLevel.ToString();
	}
	
	protected override void OnHide()
	{
	}
}
