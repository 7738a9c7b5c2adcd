/*
 * Colosseum entry screen showing the level, monster-level text, medals, energy cost and, once
 * loaded, the player's leaderboard score and rank. OnShow takes the stage index and level from
 * Params. The start button checks the energy against the stage row and either opens the energy
 * charge popup or starts the battle.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;

public class PopupColosseumEnter : PopupBase
{
    public UIButton btnClose;
    public UIButton btnStart;

    public UILabel txtLevel;
    public UILabel txtPoint;
    public UILabel txtRank;
    public UILabel txtComment;

    public UILabel txtMonsterLevel;
    public UILabel txtMedal;

    public UILabel txtEnergyCost;
    public UILabel txtJoin;

    /// <summary>
    /// Set in OnShow and read by the start button, so the button depends on a show having happened
    /// first.
    /// </summary>
    protected Params mParams;

    // Use this for initialization
    void Start()
    {
        btnClose.SetEventOnClick(go => Hide());
        btnStart.SetEventOnClick(go =>
        {
            Data_Stage_InfoRow row = TableManager._DATA_STAGE_INFO.GetRow(mParams.mStageIndex);
            if (row != null)
            {
                // With too little energy the charge popup opens instead and no energy is spent.
                if (GameManager.GetEnergy() < row.m_Energy)
                {
                    PopupManager.ActivePopup<PopupADEnergyCharge>();
                    return;
                }

                BattleManager.SELECT_STAGE = mParams.mStageIndex;
                // LoadScene takes effect at the next frame, so the energy deduction below still
                // runs.
                SceneManager.LoadScene(GameManager.SCENE_BATTLE);
                GameManager.UseEnergy(row.m_Energy);
            }
            else
            {
                PopupMessageBox.Show("Can't Entered Colosseum - " + mParams.mStageIndex);
            }
        });

        txtJoin.text = STR.SYS_UI_BUILD_INFO_JOIN;
    }

    protected override void OnShow(IParam obj)
    {
        mParams = CAST_PARAM<Params>(obj);

        txtComment.text = STR.SYS_COLOSSEUM_COMMENT;
        txtMonsterLevel.text = STR.To("SYS_COLOSSEUM_MONSTER_LEVEL_", mParams.mLevel);

        txtPoint.text = "0";
        txtRank.text = string.Empty;
        txtLevel.text = mParams.mLevel.ToString();

        txtMedal.text = GameManager.ACCOUNT.totalMedal.ToString();

        // Point and rank keep their placeholders until the callback fills them; a rank over 9999
        // shows as 9999+.
        SDKManager.GPGS.LoadScores(data =>
        {
            txtPoint.text = data.value.ToString();

            if (data.rank > 9999)
                txtRank.text = STR.SYS_UI_RANK.Replace("[#RANK]", "9999+");
            else
                txtRank.text = STR.SYS_UI_RANK.Replace("[#RANK]", data.rank.ToString());
        });

        Data_Stage_InfoRow row = TableManager._DATA_STAGE_INFO.GetRow(mParams.mStageIndex);
        if (row != null)
            txtEnergyCost.text = (-row.m_Energy).ToString();

    }

    protected override void OnHide()
    {
    }

    public class Params : IParam
    {
        public int mStageIndex = 0;
        public int mLevel = 0;

        public Params(int stageindex, int lv)
        {
            mStageIndex = stageindex;
            mLevel = lv;
        }
    }
}
