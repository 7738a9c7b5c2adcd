using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using System;

/// <summary>
/// Shop popup with package, cash and gold-exchange tabs; items are built once after Unity IAP init
/// or a 3 second timeout.
/// </summary>
public class PopupCashShop : PopupBase {

    /// <summary>
    /// 닫기 버튼
    /// </summary>
    public UIButton btnClose;

    /// <summary>
    /// 구매 복원 버튼
    /// </summary>
    public UIButton btnRestore;
    public UILabel txtRestore;

    /// <summary>
    /// 구매 버튼
    /// </summary>
    public UIButton btnBuy;

    /// <summary>
    /// 현재 보유 캐쉬 표시 텍스트
    /// </summary>
    public UILabel txtCash;

    /// <summary>
    /// 타이틀 텍스트
    /// </summary>
    public UILabel txtTitle;

    /// <summary>
    /// 광고 제거 텍스트 ( 한글/일본 ) 
    /// </summary>
    public UILabel  txtClearAds;

    /// <summary>
    /// 캐쉬 리스트 프리팹
    /// </summary>
    public GameObject   prefabItem;

    /// <summary>
    /// 한글, 일본 출시 필수 정보 안내
    /// </summary>
    public GameObject   goNotice;

    /// <summary>
    /// 환불정책 안내
    /// </summary>
    public UIButton     btnNoticeInfo;

    /// <summary>
    /// 패키지상품 탭
    /// </summary>
    public UIToggle tgPackage;

    /// <summary>
    /// 캐쉬상품 탭
    /// </summary>
    public UIToggle tgCash;

    /// <summary>
    /// 골드상품 탭
    /// </summary>
    public UIToggle tgCoin;

    /// <summary>
    /// 캐쉬 아이템 리스트 스크롤 뷰
    /// </summary>
    public UIScrollView viewScroll;

    /// <summary>
    ///  캐쉬 아이템 리스트 그리드
    /// </summary>
    public UIGrid gridList;

    /// <summary>
    /// 캐쉬 아이템 리스트 스크롤바
    /// </summary>
    public UIScrollBar barScroll;


    /// <summary>
    /// 현재 상품 선택 아이템
    /// </summary>
    UICashShopListItem mSelectItem;

    /// <summary>
    /// 캐쉬 리스트 아이템 
    /// </summary>
    List<UICashShopListItem> mListItem = new List<UICashShopListItem>();

    private void Start()
    {
        btnClose.SetEventOnClick((a) => {

            Hide(null);

        });

        btnBuy.SetEventOnClick( EventTabBuy );

        btnRestore.SetEventOnClick( EventTabRestore );
        // The restore button is shown only on iOS.
        btnRestore.SetActive( Application.platform == RuntimePlatform.IPhonePlayer );
        //
        // Tabs
        //
        tgCash.SetEventOnClick( (a) => {

            UpdatePosition(eCASH_SHOP_TYPE.CASH);

        } );


        tgCoin.SetEventOnClick((a) =>
        {
            UpdatePosition(eCASH_SHOP_TYPE.EXCHANGE);
        });

        tgPackage.SetEventOnClick((a) =>
        {
            UpdatePosition(eCASH_SHOP_TYPE.NOR_PACKAGE);
        });

        //환불 정책 팝업
        btnNoticeInfo.SetEventOnClick((go) => {

            Application.OpenURL("http://www.velrovo.com/refundkr.html");

        });


        // local
        txtTitle.text = STR.SYS_UI_TITLE_CASH_SHOP;
        txtRestore.text = STR.SYS_UI_BTN_RESTORE;
    }
    /// <summary>
    /// Subscribing in OnEnable and unsubscribing in OnDisable keeps a hidden popup from holding a
    /// handler on the account.
    /// </summary>
    void OnEnable()
    {
        GameManager.ACCOUNT.EventChangeTotalCash += EventChangeTotalCash;
    }
    void OnDisable()
    {
        GameManager.ACCOUNT.EventChangeTotalCash -= EventChangeTotalCash;
    }

    void EventChangeTotalCash()
    {
        txtCash.text = GameManager.ACCOUNT.totalCash.ToString("N0");
    }

    protected override void OnShow( PopupBase.IParam param )
    {
        EventChangeTotalCash();

        // Clears any earlier selection so the buy button starts disabled.
        EventTabItem(null);

        var p = this.CAST_PARAM<Params>(param);
        eCASH_SHOP_TYPE type = p.mType;


        tgCash.value = ( type == eCASH_SHOP_TYPE.CASH);
        tgCoin.value = (type == eCASH_SHOP_TYPE.EXCHANGE);
        tgPackage.value = (type == eCASH_SHOP_TYPE.NOR_PACKAGE);


        // The required notice is shown only when the Korean localization is active.
        goNotice.SetActive( SHString._Localize == SHString.eLocalize.KOR );

        //코루틴실행
        StartCoroutine(coWaitingForInit(type) );
    }

    /// <summary>
    /// Items are created even when init times out, so the list still appears and a not-ready
    /// message follows.
    /// </summary>
    IEnumerator coWaitingForInit( eCASH_SHOP_TYPE type )
    {
        //
        // 초기화를 호출하고 성공했는지 기다린다
        // 실패했다면 아이템이 생성이 이루어 지지 않는다
        //
        SDKManager.UNITY_IAP.Init(false);

        PopupLoading.Show( "Loading.." );

        float totalTime = 0.0f;
        // The check runs before the time is tested, so one extra frame may pass after 3 seconds.
        while(!SDKManager.UNITY_IAP.isInitialize)
        {
            totalTime += Time.deltaTime;
            yield return null;


            //타임 아웃 3초
            if(totalTime > 3.0f)
            {
                break;
            }
        }

        PopupLoading.HidePopup();

        CreateItem();

        UpdatePosition(type);

        if(!SDKManager.UNITY_IAP.isInitialize)
            PopupMessageBox.Show( STR.POPUP_NOT_READY_SHOP );

    }

    protected override void OnHide()
    {

    }

    #region Cash

    /// <summary>
    /// Moves the scrollbar to the tab's section; this works only if the list is sorted with
    /// packages, then cash, then exchange.
    /// </summary>
    void UpdatePosition( eCASH_SHOP_TYPE type )
    {
        // numberOfSteps is item count minus 3, so sz1 is count minus 4; with 10 items and 4
        // package rows, the cash tab gives 4/6 - 0.06 ≈ 0.61.
        float sz1 = barScroll.numberOfSteps - 1;
        // Types 3 and 4 are counted as the package rows ahead of the cash section.
        float sz2 = mListItem.FindAll( a => a.dataRow.m_Type == 3 || a.dataRow.m_Type == 4 ).Count;

        //리스트 구조상 숫자로 할 수밖에 없다
        switch (type)
        {
            case eCASH_SHOP_TYPE.HERO_PACKAGE:
            case eCASH_SHOP_TYPE.NOR_PACKAGE:

                barScroll.value = 0;

                break;

            case eCASH_SHOP_TYPE.CASH:

                barScroll.value = (sz2 / sz1) - 0.06f;

                break;

            case eCASH_SHOP_TYPE.EXCHANGE:

                barScroll.value = 1;

                break;

            default:
                break;
        }
    }


    void CreateItem()
    {
        // Resets the selection on every show, even when the items already exist.
        mSelectItem = null;
        btnBuy.isEnabled = mSelectItem != null;


        //생성 여부 확인
        if (mListItem.Count > 0)
            return;

        //
        // 캐쉬 아이템 리스트
        //
        var rows = new List<Data_Shop_CashRow>( TableManager._DATA_SHOP_CASH.m_Data.Values );

        // m_Order decides the order on screen and so the tab offsets worked out in UpdatePosition.
        rows.Sort( (a,b) => {

            return (a.m_Order.CompareTo(b.m_Order));
        });


        foreach (var it in rows)
        {
            GameObject clone = GameObject.Instantiate(prefabItem);

            var listItem = clone.GetComponent<UICashShopListItem>();

            listItem.SetData(it);

            //판매 여부에 따라 없는것으로 한다 ==> 비활성화 하지 않고 생성이 되지 않도록 한다
            if (listItem.isSoldout)
            {
                GameObject.Destroy(clone);
            }
            //isSoldout==가 true면 즉 판매 여부가 false일시 걍 제외 시킴
            else
            {
                clone.transform.parent = gridList.transform;
                clone.transform.localScale = Vector3.one;

                listItem.SetGrid(gridList);
                listItem.SetScrollView(viewScroll);

                listItem.EventTab = EventTabItem;

                mListItem.Add(listItem);
            }
            


        }

        gridList.Reposition();
        viewScroll.ResetPosition();

        //림 아이템 갯수 - 보여줄 리스트 갯수를 스탭으로 준다
        barScroll.numberOfSteps = mListItem.Count - 3;

    }

    /// <summary>
    /// 아이템 탭시 할일
    /// </summary>
    /// <param name="item"></param>
    void EventTabItem(UICashShopListItem item)
    {
        mSelectItem = item;

        foreach (var it in mListItem)
        {
            it.Select(it == item);
        }

        //선택 아이템이 없으면...
        btnBuy.isEnabled = (mSelectItem != null);
    }

    void EventTabBuy(GameObject go)
    {
        if (null == mSelectItem)
            return;

        if (mSelectItem.dataRow == null)
            return;

        //아이템 키 확보
        var row = mSelectItem.dataRow;


        //인터넷 체크
        if( Application.internetReachability == NetworkReachability.NotReachable )
        {
            PopupMessageBox.Show( STR.TXT_POP_NET_ERROR );
            return;
        }

        // The row type is cast straight to eCASH_SHOP_TYPE, so table type values must match the
        // enum.
        switch ((eCASH_SHOP_TYPE)row.m_Type)
        {

            case eCASH_SHOP_TYPE.CASH:
            case eCASH_SHOP_TYPE.NOR_PACKAGE:
                SDKManager.UNITY_IAP.Purchase(row.ProductId());
                break;

            case eCASH_SHOP_TYPE.HERO_PACKAGE:

                // Hero packages first show a confirm popup; purchase starts from its callback.
                PopupManager.ActivePopup<PopupPackageBuy>( new PopupPackageBuy.Params( row, ( tf )=>
                {
                    SDKManager.UNITY_IAP.Purchase(row.ProductId());
                } ));

                break;

            case eCASH_SHOP_TYPE.EXCHANGE:

                //엽전 구매 해야함
                PopupMessageBoxYN.Show( STR.SYS_POPUP_USE_CASH.Replace( "[#CASH]", row.m_Price.ToString() ) , ( tf )=>
                {
                    // Gold is granted only when the player confirmed and UseCash succeeded.
                    if( tf && GameManager.UseCash(row.m_Price) )
                    {
                        AnalyticsManager.GemTrackingUse( row.m_Price , eTRACKING_TYPE.goldExchange , eTRACKING_ID.goldExchange(row.m_GetGold) );
                        GameManager.Payment(row);
                        PopupMessageBox.Show( STR.POPUP_CASH_EXCHANGE.Replace( "[#CASH]" , row.m_Price.ToString() )
                                                            .Replace( "[#COIN]" , row.m_GetGold.ToString() ) );
                    }
                });


                break;

        }
        
        // The selection is cleared right after the tap, before any async purchase or dialog ends.
        EventTabItem(null);
    }


    void EventTabRestore(GameObject go)
    {
        SDKManager.UNITY_IAP.RestorePurchase();
    }
    #endregion

    /// <summary>
    /// 타 팝업 연결시 인자값 ( 캐쉬 or 엽전팩 )
    /// </summary>
    public class Params : PopupBase.IParam
    {
        public eCASH_SHOP_TYPE mType;
        public Params(eCASH_SHOP_TYPE t)
        {
            mType = t;
        }
    }
}
