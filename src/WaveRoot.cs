/*
 * Runs the monster waves of a stage and decides when the stage is cleared. SetStage loads the
 * stage's wave rows sorted by wave and then step, fills mWaveQueue according to game mode and
 * registers spawn areas by name. While the state is PALYING, UpdateWave checks the front row's
 * start trigger and StartWave hands that row's monster group to SpawnMonster. coMakeMonster
 * coroutines then create each monster, counted in mSpawnCount so that no new wave starts while
 * spawns are pending. When the queue is empty and nothing is spawning, finite modes clear once no
 * monsters remain, and INFINITE refills the queue with a random wave.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class WaveRoot : MonoBehaviour
{
    public enum eTRIGGER_START
    {
        TIME,
        EMPTY,
        LOOP_BOSS,
    }

    public enum eWAVE_TYPE
    {
        ONCE,
        LOOP,
    }

    /// <summary>
    /// Row of the wave just started; StartWave sets it, and ClearWave clears it on a later pass,
    /// which skips the trigger check for that pass.
    /// </summary>
    protected Data_StageRow mPlayStageRow = null;
    protected Data_Stage_InfoRow mStageInfoRow = null;

    /// <summary>
    /// Time accumulated toward the front row's trigger; it advances only while no wave row is held
    /// and is reset to 0 when a wave starts.
    /// </summary>
    private float waveElapsedTime = 0.0f;
    public int playWave { get; protected set; }
    public int maxWave { get; protected set; }
    public float limitTime 
    { 
        get 
        {
            if (mStageInfoRow == null)
            {
                return 0f;
            }

            // The TIME_BONUS buff adds 300 to the limit; starScore reads the raw table limits, so
            // the bonus does not change stars.
            if (BattleManager.HaveBuff(eIN_GAME_BUFF.TIME_BONUS))
            {
                return mStageInfoRow.m_LimitTime1 + 300;
            }
            return mStageInfoRow.m_LimitTime1;
        } 
    }

    protected eGAME_MODE gameMode { get { return mStageInfoRow.GameMode(); } }

    public List<WavePositionData> positionDataList = new List<WavePositionData>();

    protected List<Data_StageRow> mWaveList = new List<Data_StageRow>();
    protected List<Data_StageRow> mWaveQueue = new List<Data_StageRow>();
    protected Dictionary<string, WaveArea> mSpawnArea = new Dictionary<string, WaveArea>();
    protected List<WaveArea> mSpawnAreaRandom = new List<WaveArea>();
    /// <summary>
    /// Seconds counted down before the first trigger check; SetStage replaces this 10 with 0 or 5
    /// for the listed modes.
    /// </summary>
    private float mStartDelay = 10.0f;

    private List<Data_MonGroupRow> mMonsterList = new List<Data_MonGroupRow>();

    public int starScore
    {
        get
        {
            if (mStageInfoRow == null)
            {
                return 0;
            }

            // Checked from 3 stars down, and the first limit above the elapsed time wins: with
            // limits of 120, 180 and 300 for 3, 2 and 1 stars, an elapsed time of 150 gives 2
            // stars, and 300 or more gives 0.
            if (BattleManager.elapsedTime < mStageInfoRow.m_LimitTime3)
            {
                return 3;
            }
            if (BattleManager.elapsedTime < mStageInfoRow.m_LimitTime2)
            {
                return 2;
            }
            if (BattleManager.elapsedTime < mStageInfoRow.m_LimitTime1)
            {
                return 1;
            }
            return 0;
		}
	}	
	
    private void Start()
    {
        SetStage(BattleManager.stageInfoRow);
    }

    public void SetStage(Data_Stage_InfoRow row)
    {
        mStageInfoRow = row;
        playWave = 1;

        mWaveList.Clear();
        mWaveList.AddRange(TableManager._DATA_STAGE.GetListForStage(row.m_StageIndex));
        // Orders by wave and then by step within a wave, so steps play in order and the last row
        // carries the highest wave.
        mWaveList.Sort((a, b) =>
            {
                if (a.m_Wave == b.m_Wave)
                    return a.m_Step.CompareTo(b.m_Step);
                return a.m_Wave.CompareTo(b.m_Wave);
            });

        if (mWaveList.Count > 0)
        {
            maxWave = mWaveList[mWaveList.Count - 1].m_Wave;
        }

        switch (gameMode)
        {
            case eGAME_MODE.NORMAL:
            case eGAME_MODE.EXPERIENCE:
            case eGAME_MODE.HOLYWAR:
            case eGAME_MODE.NORMAL_NEW:
            case eGAME_MODE.BOSS_NEW:
                {
                    mWaveQueue.Clear();
                    mWaveQueue.AddRange(mWaveList);
                    mStartDelay = 0;
                }
                break;
            // INFINITE starts with an empty queue that UpdateWave fills with a random wave; modes
            // not listed keep the current queue and the 10-second delay.
            case eGAME_MODE.INFINITE:
                {
                    mWaveQueue.Clear();
                    mStartDelay = 5;
                }
                break;
        }

        WavePositionData data = GetPositionData(row.m_StageIndex);
        if (null != data)
        {
            foreach (WaveArea spawnArea in data.areaList)
            {
                if (null == spawnArea)
                {
                    continue;
                }

                // Areas are keyed by GameObject name; null slots are skipped, and a later area
                // whose name is already present is skipped too.
                if (mSpawnArea.ContainsKey(spawnArea.name))
                {
                    continue;
                }

                mSpawnArea.Add(spawnArea.name, spawnArea);

                if (spawnArea.type == WaveArea.eTYPE.STATIC_RANDOM)
                {
                    mSpawnAreaRandom.Add(spawnArea);
                }
            }
        }
    }

    protected virtual void Update()
    {
        if (BattleManager.gameState == eGAME_STATE.PALYING)
        {
            UpdateWave();
        }
    }

    private void OnGUI()
    {

    }

    /// <summary>
    /// Waits for the end of the frame, then polls each frame until no currency or material item
    /// remains in the scene, so the clear popup comes after those drops are gone.
    /// </summary>
    private IEnumerator coDelayClear()
    {
        yield return new WaitForEndOfFrame();
        while (true)
        {
            InGameItem[] temp = FindObjectsOfType<InGameItem>();
            if(temp.Length == 0)
            {
                break;
            }
            if (Array.FindAll(temp, IsMustGetItem).Length == 0)
            {
                break;
            }
            yield return null;
        }
        PopupResult.ShowClear(starScore);
    }

    private bool IsMustGetItem(InGameItem a)
    {
        if (a == null)
        {
            return false;
        }

        switch (a.itemType)
        {
            case eITEM_INDEX.COIN:
            case eITEM_INDEX.MAT_202:
            case eITEM_INDEX.MAT_203:
            case eITEM_INDEX.MAT_204:
            case eITEM_INDEX.MAT_205:
            case eITEM_INDEX.CASH:
            case eITEM_INDEX.MEDAL:
                return true;
            default:
                return false;
        }
    }

    protected void UpdateWave()
    {
        // With the queue empty and no spawn pending, a finite stage clears here or INFINITE
        // refills; the start delay and the triggers are not touched on these passes.
        if (mWaveQueue.Count <= 0 && false == isSpawning)
        {
            if (gameMode == eGAME_MODE.NORMAL || gameMode == eGAME_MODE.HOLYWAR || gameMode == eGAME_MODE.NORMAL_NEW || gameMode == eGAME_MODE.BOSS_NEW)
            {
                // Switching to CLEAR also stops Update from calling UpdateWave, so this block runs
                // once.
                if (isEmptyMonster && BattleManager.gameState == eGAME_STATE.PALYING)
                {
                    GameManager.BUILD.WaveUp();
                    BattleManager.ChangeGameState(eGAME_STATE.CLEAR);
                    StartCoroutine(coDelayClear());
                }
            }
            
            // EXPERIENCE clears without WaveUp and shows the result at once, without waiting for
            // drops.
            if (gameMode == eGAME_MODE.EXPERIENCE && isEmptyMonster && BattleManager.gameState == eGAME_STATE.PALYING)
            {
                BattleManager.ChangeGameState(eGAME_STATE.CLEAR);
                PopupResult.ShowClear(starScore);
            }

            if (gameMode == eGAME_MODE.INFINITE &&
                UnitMonster.referenceCount < BattleManager.MAX_MONSTER)
            {
                mWaveQueue.Clear();

                // Picks a wave from 1 to maxWave: with maxWave 5 the int Range gives 0 to 4, so
                // idx is 1 to 5.
                int idx = UnityEngine.Random.Range(0, maxWave) + 1;
                mWaveQueue.AddRange(mWaveList.FindAll((r) => r.m_Wave == idx));

                // While a BOSS_1 monster lives, rows whose end trigger is BOSS are left out of the
                // refill.
                List<BaseUnit> bosses = UnitMonster.mMonsterList.FindAll(a => a.unitType == eUNIT_TYPE.BOSS_1);
                if (bosses != null && bosses.Count > 0)
                {
                    mWaveQueue.RemoveAll((r) => r.m_EndTrigger == "BOSS");
                }

                // playWave counts only refills that queued something; it starts at 1, so the first
                // INFINITE wave already runs with playWave 2.
                if (mWaveQueue.Count > 0)
                {
                    playWave++;
                }
            }
            
            return;
        }

        if (mStartDelay > 0.0f)
        {
            mStartDelay -= Time.deltaTime;
            return;
        }

        if (null == mPlayStageRow && mWaveQueue.Count > 0)
        {
            Data_StageRow row = mWaveQueue[0];

            waveElapsedTime += Time.deltaTime;

            if (CheckStartTrigger(row.m_StartTrigger, row.m_StartTriggerValue))
            {
                waveElapsedTime = 0;
                StartWave(eWAVE_TYPE.ONCE);
            }

            // A LOOP_BOSS row passes neither the TIME test nor the EMPTY test, so outside angry
            // mode it is handled only here. While a BOSS_1 lives or a boss alert is pending, the
            // row is replayed every value seconds without leaving the queue; otherwise it is
            // dropped.
            if (mWaveQueue.Count > 0 && mWaveQueue[0] == row &&
                row.m_StartTrigger.Contains(eTRIGGER_START.LOOP_BOSS.ToString()))
            {
                List<BaseUnit> bosses = UnitMonster.mMonsterList.FindAll(a => a.unitType == eUNIT_TYPE.BOSS_1);
                if (bosses != null && bosses.Count > 0 || isBossSpawning)
                {
                    float value = 0;
                    // A value that fails to parse leaves 0, so the row replays on each pass that
                    // reaches this check.
                    float.TryParse(row.m_StartTriggerValue, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out value);
                    if (value <= waveElapsedTime)
                    {
                        waveElapsedTime = 0;
                        StartWave(eWAVE_TYPE.LOOP);
                    }
                }
                else
                {
                    if (mWaveQueue.Count > 0)
                    {
                        mWaveQueue.RemoveAt(0);
                    }
                }
            }
        }
        else
        {
            ClearWave();
        }
    }

    protected bool CheckStartTrigger(string trigger, string value)
    {
        // No wave starts while any monster of an earlier wave is still waiting to be created.
        if (isSpawning)
        {
            return false;
        }

        // In angry mode the front row starts as soon as spawning is done, whatever its trigger.
        if (BattleManager.isAngryMode)
        {
            return true;
        }

        // Triggers match by substring, so a trigger text that names both TIME and EMPTY fires on
        // whichever condition holds first.
        if(trigger.Contains(eTRIGGER_START.TIME.ToString()))
        {
            float triggerValue = 0;
            float.TryParse(value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out triggerValue);
            if (gameMode == eGAME_MODE.INFINITE)
            {
                // INFINITE shortens the wait by playWave percent, capped at 90: a value of 60 at
                // playWave 10 becomes 54, and from playWave 90 onward it becomes 6.
                triggerValue -= triggerValue * Mathf.Min(90, playWave) * 0.01f; 
            }
            if (triggerValue <= waveElapsedTime)
            {
                return true;
            }
        }
        
        if(trigger.Contains(eTRIGGER_START.EMPTY.ToString()) && isEmptyMonster)
        {
            return true;
        }

        return false;
    }

    protected bool isEmptyMonster
    {
        get { return UnitMonster.referenceCount == 0; }
    }

    protected void StartWave(eWAVE_TYPE type)
    {
        if (mWaveQueue.Count <= 0)
        {
            return;
        }

        // LOOP keeps the row at the front so it can be replayed; ONCE removes it.
        mPlayStageRow = mWaveQueue[0];
        if(type == eWAVE_TYPE.ONCE)
        {
            mWaveQueue.RemoveAt(0);
        }
        SpawnMonster(mPlayStageRow);

        if (gameMode == eGAME_MODE.NORMAL || gameMode == eGAME_MODE.HOLYWAR || gameMode == eGAME_MODE.NORMAL_NEW || gameMode == eGAME_MODE.BOSS_NEW)
        {
            // In finite modes, reaching a row with a new wave number updates playWave and calls
            // WaveUp: playWave 1 with a wave-2 row becomes 2.
            if (playWave != mPlayStageRow.m_Wave)
            {
                playWave = mPlayStageRow.m_Wave;
                GameManager.BUILD.WaveUp();
            }
        }
    }

    protected void ClearWave()
    {
        mPlayStageRow = null;
    }

    protected void SpawnMonster(Data_StageRow stageRow)
    {
        mMonsterList.Clear();

        mMonsterList.AddRange(TableManager._DATA_MONGROUP.GetListForGroup(stageRow.m_MonGroup));
        // A missing area logs a message and spawns nothing, although StartWave has already taken
        // the row.
        if (false == mSpawnArea.ContainsKey(stageRow.m_SpawnAreaName))
        {
            UnityEngine.Debug.Log("spawn area not found : " + stageRow.m_SpawnAreaName);
            return;
        }

        int delay = 0;
        foreach (Data_MonGroupRow monRow in mMonsterList)
        {
            // AppearChance of 0 or less means always; otherwise it spawns when a roll of 0..99 is
            // below the chance.
            if (monRow.m_AppearChance != 0 &&
                monRow.m_AppearChance > 0 &&
                UnityEngine.Random.Range(0, 100) >= monRow.m_AppearChance)
            {
                continue;
            }

            Data_ChaRow chaRow = TableManager._DATA_CHA.GetRow(monRow.m_Index);
            if (chaRow == null)
            {
                UnityEngine.Debug.Log("monster not found : " + monRow.m_Index);
                continue;
            }

            int i = 0;
            for (i = 0; i < monRow.m_Count; ++i)
            {
                #region [DROP ITEM 체크]
                // mDropCount counts, across every wave of this WaveRoot, the monsters that carry
                // the stage's drop item. Once it reaches m_DropItemMax, further such monsters are
                // not spawned at all: with a cap of 3 and a count of 5, only 3 appear.
                if (monRow.m_DropItem == mStageInfoRow.m_DropItem && mStageInfoRow.m_DropItemMax > 0)
                {
                    if (mStageInfoRow.m_DropItemMax <= mDropCount)
                    {
                        continue;
                    }
                    ++mDropCount;
                }
                #endregion

                WaveArea spawnArea = mSpawnArea[stageRow.m_SpawnAreaName];
                switch (spawnArea.type)
                {
                    // FOLLOW_PLAYER moves the shared area to the player before each point is
                    // picked; STATIC_RANDOM swaps in any pooled random area, possibly the named
                    // area itself.
                    case WaveArea.eTYPE.FOLLOW_PLAYER:
                        {
                            if (BattleManager.player)
                            {
                                spawnArea.transform.position = BattleManager.player.transform.position;
                            }
                        }
                        break;
                    case WaveArea.eTYPE.STATIC_RANDOM:
                        {
                            int index = UnityEngine.Random.Range(0, mSpawnAreaRandom.Count);
                            if (mSpawnAreaRandom.Count > index)
                            {
                                spawnArea = mSpawnAreaRandom[index];
                            }
                        }
                        break;
                }

                // delay rises by one per monster, so the monster at position n in this group waits
                // n frames before it can appear.
                StartCoroutine(coMakeMonster(delay++, spawnArea.RandomPostion(), chaRow, stageRow, monRow));
            }
        }
    }

    private bool isSpawning
    {
        get
        {
            return mSpawnCount > 0;
        }
    }

	private bool isBossSpawning 
	{
		get
		{
			return mBossSpawnCount > 0;
		}
	}
	
	private int mDropCount = 0;
    private int mSpawnCount = 0;
	private int mBossSpawnCount = 0;
    protected IEnumerator coMakeMonster(
        int delay,
        Vector3 pos,
        Data_ChaRow chaRow,
        Data_StageRow stageRow,
        Data_MonGroupRow monRow)
    {
        // Counted before the first yield, which StartCoroutine runs at once, so isSpawning is true
        // as soon as SpawnMonster returns. It stays true until each monster is created or fails to
        // load.
        ++mSpawnCount;

        for (int i = 0; i < delay; ++i)
        {
            yield return new WaitForEndOfFrame();
        }

        // Holds the spawn while the live monster count is at MAX_MONSTER.
        while (UnitMonster.referenceCount >= BattleManager.MAX_MONSTER)
        {
            yield return null;
        }

        UnityEngine.Object resource = UnityEngine.Resources.Load(chaRow.m_Resource);
        if (null == resource)
        {
            --mSpawnCount;
            Debug.Log("resource not found : " + chaRow.m_Resource);
            yield break;
        }

        if (monRow.m_Alert != 0)
        {
            BattleManager.waveAlert = true;
            BattleManager.waveAlertIcon = monRow.m_AlertImage;

            // Alerting monsters wait 3 seconds before they appear; mBossSpawnCount keeps LOOP_BOSS
            // rows replaying during that gap, even when no BOSS_1 lives yet.
            ++mBossSpawnCount;

            yield return new WaitForSeconds(3.0f);

            --mBossSpawnCount;
        }

        GameObject go = (GameObject)UnityEngine.Object.Instantiate(resource);

        BaseUnit target = BattleManager.player;

        UnitMonster monster = go.GetComponent<UnitMonster>();
        monster.Spawn(target, pos, monRow.m_LifeTime);

        // A chance of 30 succeeds on rolls 0 to 29, so 30 percent; 0 never drops and 100 always
        // does.
        if (monRow.m_DropChance > UnityEngine.Random.Range(0, 100))
        {
            monster.SetDropInfo(monRow.m_DropItem, monRow.m_DropCount);
        }

        // Needs BattleManager.player to be set.
        monster.cachedTransform.LookAt(target.position);

        // A scale of 0 keeps the prefab's scale; any other value multiplies it.
        if (monRow.m_Scale != 0f)
        {
            Vector3 scale = go.transform.localScale;
            scale = scale * monRow.m_Scale;
            go.transform.localScale = scale;
        }

        BaseUnit.BaseUnitParam param = new BaseUnit.BaseUnitParam();

        if (gameMode == eGAME_MODE.NORMAL || gameMode == eGAME_MODE.HOLYWAR || gameMode == eGAME_MODE.NORMAL_NEW || gameMode == eGAME_MODE.BOSS_NEW)
        {
            // Finite modes roll a level from the minimum to the maximum inclusive, or use the
            // angry level as it is.
            param.level = BattleManager.isAngryMode ? stageRow.m_LevelAngry : UnityEngine.Random.Range(
                stageRow.m_MinLevel,
                stageRow.m_MaxLevel + 1);
        }

        if (gameMode == eGAME_MODE.INFINITE)
        {
            // INFINITE multiplies the roll by playWave: min 2 and max 4 at playWave 3 give 6 to
            // 12, and LevelAngry 2 in angry mode doubles that to 12 to 24. EXPERIENCE gets no
            // level here.
            param.level = UnityEngine.Random.Range(stageRow.m_MinLevel, stageRow.m_MaxLevel + 1) * playWave;
            if (BattleManager.isAngryMode)
            {
                param.level = param.level * stageRow.m_LevelAngry;
            }
        }

        param.chaRow = chaRow;
        param.levelRow = TableManager._DATA_CHA_BASELEVEL.GetRow(chaRow.m_UniqueIndex);
        param.spawnPosition = pos;

        monster.Create(param);
        monster.isAngry = BattleManager.isAngryMode;

        --mSpawnCount;

        UIRaderManager.Show(monster);

    }

    /// <summary>
    /// Returns the current stage's player spawn point snapped to the NavMesh within 1 unit, or the
    /// raw point if nothing is near; returns zero when no stage or layout is known.
    /// </summary>
    public Vector3 GetSpawnPosition()
    {
        if (mStageInfoRow == null)
        {
            return Vector3.zero;
        }

        WavePositionData data = GetPositionData(mStageInfoRow.m_StageIndex);
        if (null == data)
        {
            return Vector3.zero;
        }

        UnityEngine.AI.NavMeshHit hit;
        if (UnityEngine.AI.NavMesh.SamplePosition(data.trSpawnPoint.position, out hit, 1.0f, UnityEngine.AI.NavMesh.AllAreas))
        {
            return hit.position;
        }
        return data.trSpawnPoint.position;
    }

    public WavePositionData GetPositionData(int index)
    {
        // Tries an exact stage match first, then the stageIndex 0 entry, and returns null when
        // neither exists.
        WavePositionData data = positionDataList.Find((r) => r.stageIndex == index);
        if (null == data)
        {
            data = positionDataList.Find((r) => r.stageIndex == 0);
        }
        return data;
    }
}
