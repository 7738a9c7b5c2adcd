/*
 * Developer panel that edits account values, materials, buildings and stage states. It is hidden
 * unless the PlayerPrefs value under CHEAT_KEY matches a fixed string, checked through
 * isCheatEnable. OnShow copies the current values into the input fields. While the panel is
 * enabled, Update writes back every field that parses as an integer each frame, so edits take
 * effect as they are typed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PopupCheat : PopupBase
{
    public UIWidget btnHide;
    public GameObject goCheatUI;
    public UIInput inputCoin;
    public UIInput inputCash;
    public UIInput inputMedal;
    public UIInput inputPoint;
    public UIInput inputMat2;
    public UIInput inputMat3;
    public UIInput inputMat4;
    public UIInput inputMat5;
    public UIInput inputAccountLv;
    public UIButton btnRestart;
    public UIButton btnReadyBuild;
    public UIButton btnStageClear;
    public UIButton btnClearBuild;
    public UIButton btnStageReset;
    public UIButton btnSoundTool;
    public UIButton btnResetAll;
    public UIToggle tgSoundTest;

    // Use this for initialization
    void Start()
    {
        btnHide.SetEventOnClick(go => Hide());
        btnRestart.SetEventOnClick(go =>
        {
            SceneManager.LoadScene(GameManager.SCENE_GARRISON);
        });

        // Each building slot with a table row gets the row's m_BuildWave while constructing or
        // m_RewardWave when complete, and other states are left alone. The garrison scene is then
        // reloaded.
        btnReadyBuild.SetEventOnClick(go =>
        {
            for (int i = 0; i < GameManager.BUILD.MAX_BUILD; i++)
            {
                eBUILD_TYPE type = GameManager.BUILD.GetType(i);
                int level = GameManager.BUILD.GetLevel(i);
                eBUILD_STATE state = GameManager.BUILD.GetState(i);

                Data_BuildRow row = TableManager._DATA_BUILD.GetRow(type, level);
                if (row == null)
                    continue;

                if (state == eBUILD_STATE.CONSTRUCT)
                {
                    GameManager.BUILD.SetWave(i, row.m_BuildWave);
                }
                if (state == eBUILD_STATE.COMPLETE)
                {
                    GameManager.BUILD.SetWave(i, row.m_RewardWave);
                }
            }

            SceneManager.LoadScene(GameManager.SCENE_GARRISON);
        });
        btnStageClear.SetEventOnClick(go =>
        {
            foreach (Data_Stage_InfoRow item in TableManager._DATA_STAGE_INFO.m_Data.Values)
            {
                GameManager.STAGE.SetStageState(item.m_UniqueIndex, eSTAGE_STATE.CLEAR);
            }
        });

        btnClearBuild.SetEventOnClick(go =>
        {
            for (int i = 0; i < GameManager.BUILD.MAX_BUILD; i++)
            {
                // Destroys each slot's building and then locks the slot.
                GameManager.BUILD.Distroy(i);
                GameManager.BUILD.SetState(i, eBUILD_STATE.LOCK);
            }
        });

        btnStageReset.SetEventOnClick(go =>
        {
            // Sets every stage in the table back to NEW, the opposite of the clear button.
            foreach (Data_Stage_InfoRow item in TableManager._DATA_STAGE_INFO.m_Data.Values)
            {
                GameManager.STAGE.SetStageState(item.m_UniqueIndex, eSTAGE_STATE.NEW);
            }
        });

        // go to sound scene
        btnSoundTool.SetEventOnClick(go =>
        {
            SceneManager.LoadScene(GameManager.SCENE_SOUND);
        });

        // delete all prefs key
        btnResetAll.SetEventOnClick(go =>
        {
            // DeleteAll removes CHEAT_KEY along with every other key before the data reset and the
            // reload.
            PlayerPrefs.DeleteAll();
            GameManager.DataReset();
            SceneManager.LoadScene(GameManager.SCENE_GARRISON);
        });

        // The mode is stored as 1 or 0; the toggle mirrors it and writes it back on click.
        tgSoundTest.value = GameManager.SOUND_TEST_MODE == 1;
        tgSoundTest.SetEventOnClick(go => { GameManager.SOUND_TEST_MODE = tgSoundTest.value ? 1 : 0; });
    }

    protected override void OnShow(IParam obj)
    {
        inputAccountLv.value = GameManager.ACCOUNT.accountLevel.ToString();
        inputCoin.value = GameManager.ACCOUNT.totalCoin.ToString();
        inputCash.value = GameManager.ACCOUNT.totalCash.ToString();
        inputMedal.value = GameManager.ACCOUNT.totalMedal.ToString();
        inputPoint.value = GameManager.ACCOUNT.totalUpPoint.ToString();

        inputMat2.value = GameManager.GetMaterial(eITEM_INDEX.MAT_202).ToString();
        inputMat3.value = GameManager.GetMaterial(eITEM_INDEX.MAT_203).ToString();
        inputMat4.value = GameManager.GetMaterial(eITEM_INDEX.MAT_204).ToString();
        inputMat5.value = GameManager.GetMaterial(eITEM_INDEX.MAT_205).ToString();
    }

    protected override void OnHide()
    {

    }

    void Update()
    {
        // Hides the UI and skips all writes while the key doesn't match.
        goCheatUI.SetActive(isCheatEnable);
        if (isCheatEnable == false)
            return;

        int value = 0;

        // Text that fails TryParse leaves the value unchanged. A field reading 500 sets the coins
        // to 500 on every frame until it is edited.
        if (int.TryParse(inputCoin.value, out value))
            GameManager.ACCOUNT.totalCoin = value;

        if (int.TryParse(inputCash.value, out value))
            GameManager.ACCOUNT.totalCash = value;

        if (int.TryParse(inputMedal.value, out value))
            GameManager.ACCOUNT.totalMedal = value;

        if (int.TryParse(inputPoint.value, out value))
            GameManager.ACCOUNT.totalUpPoint = value;

        if (int.TryParse(inputMat2.value, out value))
            GameManager.SetMaterial(eITEM_INDEX.MAT_202, value);

        if (int.TryParse(inputMat3.value, out value))
            GameManager.SetMaterial(eITEM_INDEX.MAT_203, value);

        if (int.TryParse(inputMat4.value, out value))
            GameManager.SetMaterial(eITEM_INDEX.MAT_204, value);

        if (int.TryParse(inputMat5.value, out value))
            GameManager.SetMaterial(eITEM_INDEX.MAT_205, value);

        if (int.TryParse(inputAccountLv.value, out value))
        {
            // A level is applied only if the level table has a row for it, so a level beyond the
            // table keeps the old one.
            if (TableManager._DATA_ACCOUNTLEVEL.GetRow(value) != null)
                GameManager.ACCOUNT.accountLevel = value;
        }
    }

    public static bool isCheatEnable
    {
        // Reads PlayerPrefs on every call, so setting cheatkey enables or disables the panel at
        // once.
        get { return cheatkey == "dlzlsk"; }
    }

    public static string cheatkey
    {
        // Stored in PlayerPrefs, so the value persists between runs until it is changed or
        // deleted.
        get { return PlayerPrefs.GetString("CHEAT_KEY"); }
        set { PlayerPrefs.SetString("CHEAT_KEY", value); }
    }
}
