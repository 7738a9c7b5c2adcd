using UnityEngine;

/// <summary>
/// Level-up notice showing old and new level.
/// </summary>
public class PopupCharacterLevelUp : PopupBase {

    /// <summary>
    /// 닫기 버튼
    /// </summary>
    public UIButton btnClose;

    /// <summary>
    /// 이전 레벨 텍스트
    /// </summary>
    public UILabel txtPrevLevel;

    /// <summary>
    /// 다음 레벨 텍스트
    /// </summary>
    public UILabel txtNextLevel;

    protected Params    mParams = null;


    /// <summary>
    /// Returning false keeps the key close from dismissing this popup, so only the close button
    /// does.
    /// </summary>
    public override bool IsKeyClose
    {
        get
        {
            return false;
        }
    }

    private void Start()
    {

        btnClose.SetEventOnClick( (go) =>
        {

            Hide(null);
        
        } );

    }

    protected override void OnShow( PopupBase.IParam param )
    {
        mParams = this.CAST_PARAM<Params>(param);

        // Needs a Params with prevLv and nextLv set; the constructor leaves both 0.
        txtPrevLevel.text = mParams.prevLv.ToString();
        txtNextLevel.text = mParams.nextLv.ToString();

    }

    protected override void OnHide()
    {

    }



    /// <summary>
    /// 다른 팝업 호출시 넘기는 인자
    /// </summary>
    public class Params : PopupBase.IParam
    {
        public int prevLv;
        public int nextLv;

    	public Params()
    	{

    	}
    };

}
