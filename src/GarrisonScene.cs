/*
 * Runs the garrison hub. Start loads the camp scene additively behind a loading panel, creates one
 * info widget per build area and spawns character models. It then fades in, opens the main panel,
 * and shows the tutorial and review prompts. Each frame the models are rebuilt if the selected
 * character changed, and the camp camera's x follows a scroll transform. When the camera moves,
 * the UI overlays are repositioned by projecting camp points through both cameras. Build-update
 * events, subscribed only while enabled, refresh the matching widget.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;


public class GarrisonScene : MonoBehaviour
{
    public Transform trCameraScroll;
    public Transform trBuildInfos;
    public Transform trCharacterInfo;
    protected BuildRoot mBuildRoot;
    public GameObject prefabBuildInfo;

    /// <summary>
    /// Found on first use and cached. While none exists the search repeats on every access.
    /// </summary>
    public BuildRoot buildRoot
    {
        get
        {
            if (null == mBuildRoot)
            {
                mBuildRoot = FindObjectOfType<BuildRoot>();
            }
            return mBuildRoot;
        }
    }

    /// <summary>
    /// Starts empty; an empty selection is replaced with "1" first, so the first
    /// UpdateMainCharacter call always builds the models.
    /// </summary>
    private string lastCharacterKey = string.Empty;
    /// <summary>
    /// Index 0 holds the selected character and any further entries hold the other unlocked
    /// characters.
    /// </summary>
    private List<GameObject> mainObjectList = new List<GameObject>();

    protected List<UIBuildInfo> uiBuildInfo = new List<UIBuildInfo>();

    void Awake()
    {
        Time.timeScale = 1;
        GameManager.SetUpQualityMode();
    }

    IEnumerator Start()
    {
        GameManager.PlayBGM("bgm_maintown", true);


        PanelManager.ActivePanel<PanelLoading>(null);
        PanelLoading loading = null;
        while (loading == null)
        {
            loading = PanelManager._ActivePanel as PanelLoading;
            yield return null;
        }
        UILabel txtProgress = loading.txtText;
        txtProgress.text = "Loading..0%";
        yield return null;

        // Forces a collection, then starts loading the camp scene additively, showing its progress
        // as a percentage.
        System.GC.Collect();

        AsyncOperation async = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(GameManager.SCENE_CAMP, UnityEngine.SceneManagement.LoadSceneMode.Additive);

        while (!async.isDone)
        {
            float progress = async.progress * 100f;
            txtProgress.text = "Loading.." + Mathf.RoundToInt(progress) + "%";
            yield return true;
        }

        // Runs before buildRoot.Create. Areas that return null are left unpositioned here, and
        // OnScrollCamera places every widget again whenever the camera moves.
        CreateBuildUI();
        yield return null;

        txtProgress.text = "Loading..100%";
        buildRoot.Create();
        yield return null;

        UpdateMainCharacter();
        yield return null;

        // Holds one second, then fades the loading panel over 0.5 s before switching to the main
        // panel.
        yield return new WaitForSeconds(1);
        float fade = 0.5f;
        TweenAlpha.Begin(loading.mainObject.gameObject, fade, 0);
        yield return new WaitForSeconds(fade);
        PanelManager.ActivePanel<PanelMain>(null);

        if (TutorialManager.isGarrisonTutorial)
        {
            PopupManager.ActivePopup<PopupTutorialGarrison>(null);
            while (PopupManager.IsActive<PopupTutorialGarrison>())
            {
                yield return null;
            }
        }

        yield return coReview();

        AnalyticsManager.CheckAndPlayStep(ePLAY_STEP.garrison);
    }

    /// <summary>
    /// Cheap when nothing changed: UpdateMainCharacter returns early if the selection is unchanged.
    /// </summary>
    void Update()
    {
        UpdateMainCharacter();

        UpdateCamera();
    }

    void LateUpdate()
    {
        if (Input.GetKeyUp(KeyCode.Escape) || Input.GetKeyDown(KeyCode.JoystickButton1))
        {
            KeyEscape();
        }

        // F12 loads the title scene, replacing everything loaded.
        if (Input.GetKeyDown(KeyCode.F12))
        {
            UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(GameManager.SCENE_TITLE, UnityEngine.SceneManagement.LoadSceneMode.Single);
        }
    }

    void OnEnable()
    {
        GameManager.BUILD.EventUpdate += EventBuildUpdate;
    }

    void OnDisable()
    {
        GameManager.BUILD.EventUpdate -= EventBuildUpdate;
    }


    private GameObject goMainCharacter
    {
        get
        {
            if (mainObjectList.Count <= 0)
                return null;
            return mainObjectList[0];
        }
    }

    /// <summary>
    /// Destroys all character models and rebuilds them when the selection differs from
    /// lastCharacterKey. If the selected prefab is missing, the list stays empty but the key is
    /// still recorded, so no retry happens until the selection changes.
    /// </summary>
    public void UpdateMainCharacter()
    {
        if (string.IsNullOrEmpty(BattleManager.SELECT_CHARACTER))
        {
            BattleManager.SELECT_CHARACTER = "1";
        }

        if (lastCharacterKey == BattleManager.SELECT_CHARACTER)
        {
            return;
        }

        foreach (GameObject go in mainObjectList)
        {
            if (null != go)
                DestroyImmediate(go);
        }
        mainObjectList.Clear();

        lastCharacterKey = BattleManager.SELECT_CHARACTER;
        Data_ChaRow dataRow = TableManager._DATA_CHA.GetRow(lastCharacterKey);
        UnityEngine.Object res = Resources.Load("Prefabs/Camp/character/" + dataRow.m_Face);
        if (null == res)
        {
            return;
        }

        mainObjectList.Add(Instantiate(res, Vector3.zero, Quaternion.identity) as GameObject);
        // The selected character stands at z -30, in front of the others at z -55.
        goMainCharacter.transform.localPosition = new Vector3(0, 0, -30f);
        MakeOtherCharacter();
    }

    List<Data_ChaRow> mTableList = new List<Data_ChaRow>();

    /// <summary>
    /// Places unlocked characters, other than the selected one, in alternating slots to the right
    /// and left of centre. The x rule gives 40, -40, 80, -80 for list counts 1, 2, 3, 4. Characters
    /// without a shop row or prefab are skipped and leave x unchanged.
    /// </summary>
    private void MakeOtherCharacter()
    {
        InitializeTable();

        Vector3 pos = new Vector3(0, 0, -55f);
        foreach(var row in mTableList)
        {
            string key = row.m_UniqueIndex;
            if (key == lastCharacterKey)
            {
                continue;
            }

            Data_Shop_CharacterRow shopRow = TableManager._DATA_SHOP_CHARACTER.GetRow(key);
            if( shopRow == null )
            {
                continue;
            }

            eCHARACTER_STATE state = GameManager.CHARACTER.GetCharacterState(key);
            if(state == eCHARACTER_STATE.UNLOCK)
            {
                UnityEngine.Object res = Resources.Load("Prefabs/Camp/character/" + row.m_Face);
                if (null == res)
                {
                    continue;
                }

                if (mainObjectList.Count % 2 == 1)
                {
                    pos.x = Mathf.Abs(pos.x) + 40f;
                }
                else
                {
                    pos.x *= -1;
                }
                GameObject go = Instantiate(res, Vector3.zero, Quaternion.identity) as GameObject;
                go.transform.localPosition = pos;
                go.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
                mainObjectList.Add( go );
            }
        }
    }

    private void UpdateCamera()
    {
        if (null == CampCamera.mainCamera)
        {
            return;
        }

        Transform trCamera = CampCamera.mainCamera.transform;

        Vector3 pos = trCamera.position;
        // Camera x follows the scroll at a tenth of its scale: scroll x 200 gives camera x 20.
        pos.x = trCameraScroll.position.x * 0.1f;

        // Overlays are repositioned only on frames where the camera actually moves.
        if (trCamera.position != pos)
        {
            trCamera.position = pos;
            OnScrollCamera();
        }
    }

    private void OnScrollCamera()
    {
        if (null != goMainCharacter && CampCamera.mainCamera)
        {
            Vector3 pos = CampToUIPosition(goMainCharacter.transform.position);
            // Only the horizontal position follows the character; the info panel's y is pinned to
            // 0.
            pos.y = 0;
            trCharacterInfo.position = pos;
        }

        // Widget i belongs to area i, matching the order used in CreateBuildUI.
        for (int i = 0; i < uiBuildInfo.Count; ++i)
        {
            UIBuildInfo ui = uiBuildInfo[i];
            BuildArea area = buildRoot.GetArea(i);
            if (null == area)
                continue;
            ui.transform.localPosition = CampToUIPosition(area.trUINamePoint.position);
        }
    }

    void EventBuildUpdate(int idx)
    {
        // The bounds check guards only the widget refresh; the state lookup and restock run for
        // any index.
        if (uiBuildInfo.Count > idx && idx >= 0)
        {
            uiBuildInfo[idx].SetData(idx);
        }
        eBUILD_STATE state = GameManager.BUILD.GetState(idx);
        switch (state)
        {
            case eBUILD_STATE.CONSTRUCT:
                GameManager.Restock(idx);
                break;
        }
    }

    private void CreateBuildUI()
    {
        // Adds widgets until there is one per build area; the list never shrinks.
        while (buildRoot.GetCount() > uiBuildInfo.Count)
        {
            GameObject go = GameObject.Instantiate<GameObject>(prefabBuildInfo);
            go.transform.parent = trBuildInfos;
            uiBuildInfo.Add( go.GetComponent<UIBuildInfo>() );
        }

        for (int i = 0; i < uiBuildInfo.Count; ++i )
        {
            uiBuildInfo[i].SetData(i);

            BuildArea area = buildRoot.GetArea(i);
            if (null == area)
                continue;
            uiBuildInfo[i].transform.localPosition = CampToUIPosition(area.trUINamePoint.position);
        }
    }


    private Vector3 CampToUIPosition(Vector3 pos)
    {
        // Converting to Vector2 drops screen depth, so ScreenToWorldPoint receives a z of 0.
        Vector2 scrPos = CampCamera.mainCamera.WorldToScreenPoint(pos);
        return UICamera.mainCamera.ScreenToWorldPoint(scrPos);
    }

    protected void KeyEscape()
    {
        // Escape closes the topmost popup if one is open; otherwise it opens the exit popup.
        if (PopupManager.CloseLast(true))
        {
            return;
        }

		PopupManager.ActivePopup<PopupExit>(null);
    }


    /// <summary>
    /// Filled once. It keeps playable characters sorted by shop m_Order, and the resulting order
    /// decides where MakeOtherCharacter places each model.
    /// </summary>
    private void InitializeTable()
    {
        if (mTableList.Count > 0)
        {
            return;
        }

        foreach (Data_ChaRow row in TableManager._DATA_CHA.m_Data.Values)
        {
            if (!row.IsPlayerble())
                continue;

            mTableList.Add(row);
        }

        mTableList.Sort((Data_ChaRow a, Data_ChaRow b) =>
        {
            Data_Shop_CharacterRow shopA = TableManager._DATA_SHOP_CHARACTER.GetRow(a.m_UniqueIndex);
            Data_Shop_CharacterRow shopB = TableManager._DATA_SHOP_CHARACTER.GetRow(b.m_UniqueIndex);
            // Rows with no shop entry sort after the others.
            if(shopA == null || shopB == null)
            {
                return (shopA == null ? 1 : 0) - (shopB == null ? 1 : 0);
            }
            return shopA.m_Order.CompareTo(shopB.m_Order);
        });
    }
    
    IEnumerator coReview()
    {
        // The prompt appears only when the review state is READY and ready_review is set.
        // Accepting marks the review OK on any platform but opens a store page only on Android or
        // iOS; declining marks it CANCEL. The coroutine does not wait for the answer.
        if (GameManager.review == eREVIEW.READY && GameManager.ready_review)
        {
            PopupMessageBoxYN.Show(STR.SYS_POPUP_REVIEW, STR.SYS_UI_RECOMMEND, STR.SYS_BTN_CANCEL, (bool tf) =>
            {
                if (tf)
                {
                    if (Application.platform == RuntimePlatform.Android)
                    {
                        Application.OpenURL(STR.SYS_POPUP_REVIEW_URL_AOS);
                    }
                    else if (Application.platform == RuntimePlatform.IPhonePlayer)
                    {
                        Application.OpenURL(STR.SYS_POPUP_REVIEW_URL_IOS);
                    }
                    GameManager.review = eREVIEW.OK;
                }
                else
                {
                    GameManager.review = eREVIEW.CANCEL;
                }
            });
        }
        yield return null;
    }
}
