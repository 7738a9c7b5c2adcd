using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Lists level-1 building rows and marks the ones recommended for the plot index passed in Params.
/// </summary>
public class PopupBuilding : PopupBase {

    /// <summary>
    /// 제목 텍스트
    /// </summary>
    public UILabel  txtTitle;

    /// <summary>
    /// 닫기 버튼
    /// </summary>
    public UIButton btnHide;

    /// <summary>
    /// 건설 목록 스크롤 뷰
    /// </summary>
    public UIScrollView scrView;

    /// <summary>
    /// 건설 목록 그리드
    /// </summary>
    public UIGrid gridList;

    /// <summary>
    /// 건설 정보 리스트에 만든다
    /// </summary>
    public GameObject prefabListItem;

    /// <summary>
    /// 몇 번째 건물 지역을 선택해 건설했는지 알 수 없기 때문에 파라메터로 넘긴다
    /// </summary>
    protected Params    mParams = null;

    /// <summary>
    /// 추천 필드
    /// </summary>
    public List<Data> recommends;



    /// <summary>
    /// 건설 목록 데이터
    /// </summary>
    private List<Data_BuildRow> mDataList = new List<Data_BuildRow>();
    private List<UIBuildListItem> mItemList = new List<UIBuildListItem>();


    private void Start()
    {
        btnHide.SetEventOnClick((go) => {
            Hide(null);
        });

        txtTitle.text = STR.SYS_UI_TITLE_BUILDING;
    }

    protected override void OnShow( PopupBase.IParam obj )
    {
        mParams = this.CAST_PARAM<Params>(obj);

        CreateTable();
        CreateList();
    }

    protected override void OnHide()
    {

    }

    /// <summary>
    /// 1레벨 건물만 목록으로 만든다
    /// </summary>
    void CreateTable()
    {
        // The table is built once per popup instance; later shows reuse it.
        if (mDataList.Count != 0)
            return;

        foreach (var it in TableManager._DATA_BUILD.m_Data.Values)
        {
            if (it.m_Level == 1)
                mDataList.Add(it);
        }
    }

    void CreateList()
    {
        // Items are created only on the first show; later shows only refresh the recommend marks
        // below.
        if (mItemList.Count == 0)
        {
            for (int ii = 0; ii < mDataList.Count; ii++)
            {
                var row = mDataList[ii];

                GameObject clone = GameObject.Instantiate(prefabListItem);

                clone.transform.parent = gridList.transform;
                clone.transform.localScale = Vector3.one;

                var listItem = clone.GetComponent<UIBuildListItem>();

                listItem.SetScrollView(scrView);
                listItem.SetData(row);
                listItem.EventTabBG = EventTabBG;

                mItemList.Add(listItem);
            }

            gridList.Reposition();
        }

        //선택한 지역의 추천 건물 표시
        for (int ii = 0; ii < mItemList.Count; ii++)
        {
            // A plot index past the end of recommends gets no recommended buildings instead of an
            // out-of-range error.
            if (recommends.Count > mParams.mIndex)
            {
                // Recommend lists hold positions in mItemList, so they depend on the order the
                // table dictionary yields level-1 rows.
                mItemList[ii].SetRecommend(recommends[mParams.mIndex].list.Contains(ii));
            }
            else
            {
                mItemList[ii].SetRecommend(false);
            }
        }

        scrView.ResetPosition();
    }

    void EventTabBG(UIBuildListItem item)
    {
        PopupManager.ActivePopup<PopupConstruction>(new PopupConstruction.Params()
        {
            row = item.mRow,
            EventTabYes = (row) =>
            {
                GameManager.PlayFX("fx_building");
                // Uses mParams as it is when Yes is tapped, so it builds on the plot this popup
                // was last shown for.
                GameManager.BUILD.Construction(mParams.mIndex, row);
                AnalyticsManager.CheckAndPlayStep(ePLAY_STEP.build);

                Hide(null);
            }
        });
    }

    /// <summary>
    /// 다른 팝업 호출시 넘기는 인자
    /// </summary>
    public class Params : PopupBase.IParam
    {
        //타겟 인덱스
        public int mIndex;
        /// <summary>
        /// index selects the plot and also the entry in recommends.
        /// </summary>
        public Params( int index )
        {
            mIndex = index;
        }
    }

    /// <summary>
    /// csv 에서 불러오는 추천 데이터
    /// </summary>
    [System.Serializable]
    public class Data
    {
        public List<int> list;
    }
}
