/*
 * Drives a dropped pickup. It arcs from where it spawns to dropPosition; then, once within
 * followDistance of the player, it slides toward them and is collected inside getDistance,
 * applying an effect chosen by itemType. elpased, counted from spawn, drives both phases. An item
 * the player never reaches blinks for its last 3 seconds and vanishes at lifeTime, while an item
 * already following is kept until picked up.
 */
using UnityEngine;

/// <summary>
/// Unity adds a VoxelObject along with this component; cachedVoxel fetches it lazily for the blink.
/// </summary>
[RequireComponent( typeof(VoxelObject))]
public class InGameItem : MonoBehaviour {
    public enum eITEM_STATE { DROP, RUN, GET }

    public eITEM_INDEX itemType;
    public float lifeTime;
    public int itemPower;
    /// <summary>
    /// Pickup radius, checked before the follow test each frame.
    /// </summary>
    public float getDistance;
    /// <summary>
    /// Range at which the item starts following; raised to float.MaxValue under the ABSORB buff.
    /// </summary>
    public float followDistance;
    private Transform followTarget;

    protected Transform mTransform;
    public Transform cachedTransform
    {
        get {
            // Caches the Transform on first use.
            if (null == mTransform)
                mTransform = transform;
            return mTransform;
        }
    }
    public float rotateSpeed;

    protected VoxelObject mVoxel;
    public VoxelObject cachedVoxel
    {
        get { 
            if( null == mVoxel)
                mVoxel = GetComponent<VoxelObject>();
            return mVoxel;
        }
    }

    public AnimationCurve dropCurve;
    public GameObject prefabGetEffect;
    public Vector3 startPosition;
    public Vector3 dropPosition;
    /// <summary>
    /// Seconds since spawn and never reset, so the drop phase's first second also counts toward the
    /// run phase's 1 s wait and toward lifeTime.
    /// </summary>
    private float elpased;
    /// <summary>
    /// Follow progress fed to Slerp; any nonzero value also stops the item from expiring.
    /// </summary>
    private float startFollowElapsed;

    eITEM_STATE mState;
    /// <summary>
    /// Distance at the moment following began; 0 means not yet following.
    /// </summary>
    private float startDistance;

	// Use this for initialization
	void Start () {
        // BattleManager.player must be set when the item spawns, since its transform is read here.
        followTarget = BattleManager.player.cachedTransform;
        startPosition = cachedTransform.position;        
        // With ABSORB these types follow from any distance; bombs, UP_POINT and CASH keep their
        // own followDistance.
        if (BattleManager.HaveBuff(eIN_GAME_BUFF.ABSORB))
        {
            switch (itemType)
            {
                case eITEM_INDEX.HEAL_50:
                case eITEM_INDEX.ATK_DMG_UP:                
                case eITEM_INDEX.ATK_SPD_UP:
                case eITEM_INDEX.MOV_SPD_UP:
                case eITEM_INDEX.ANGEL_WING:
                case eITEM_INDEX.SCORE_POINT:                
                case eITEM_INDEX.COIN:
                case eITEM_INDEX.MAT_202:
                case eITEM_INDEX.MAT_203:
                case eITEM_INDEX.MAT_204:
                case eITEM_INDEX.MAT_205:
                case eITEM_INDEX.MEDAL: 
                    followDistance = float.MaxValue;
                    break;
            }
        }
        GameManager.PlayFX("fx_drop_item");
    }
	
	// Update is called once per frame
	void Update () {
        if( rotateSpeed > 0f)
		    transform.Rotate( Vector3.up, Time.deltaTime * rotateSpeed);

        elpased += Time.deltaTime;
        switch (mState)
        {
            case eITEM_STATE.DROP:
                UpdateDrop();
                break;
            case eITEM_STATE.RUN:
            {
                // Following and pickup wait until 1 s after spawn, which is also when the drop
                // ends.
                if (null != followTarget && elpased >= 1f)
                {
                    if (Vector3.Distance(followTarget.position, cachedTransform.position) < getDistance)
                    {
                        GetItem();
                        return;
                    }
                    // The first frame in range only records startDistance; movement starts on the
                    // next frame.
                    if (Vector3.Distance(followTarget.position, cachedTransform.position) < followDistance && startDistance == 0f)
                    {
                        startDistance = Vector3.Distance(followTarget.position, cachedTransform.position);
                    }
                    else if (startDistance != 0f)
                    { 
                        // Speed scales with starting distance: 50 units away gives 1 per second
                        // and 200 away gives 0.5, so t reaches 1 and puts the item on the player
                        // within 1 s or 2 s at most.
                        startFollowElapsed += Time.deltaTime * Mathf.Min(1f, 100f / startDistance);
                        cachedTransform.position = Vector3.Slerp(cachedTransform.position, followTarget.position, startFollowElapsed);
                    }
                }

                if (cachedVoxel && cachedVoxel.mesh && elpased >= lifeTime - 3f)
                {
                    // A sawtooth alpha ramps from 0 to 1 every 0.1 s, so the item blinks; for
                    // example, elpased 7.25 gives 72.5 % 1 = 0.5.
                    cachedVoxel.mesh.SetAlpha( (elpased * 10f % 1f));
                }
                if (elpased >= lifeTime && startFollowElapsed == 0f)
                {
                    Destroy( gameObject);
                }

            }
            break;
        }
	}

    void UpdateDrop()
    {
        if (elpased <= 1f)
        {
            // The horizontal move finishes at 0.4 s (0.4 × 2.5 = 1). Height follows dropCurve
            // scaled by 50 above the spawn height, and the item then waits here until 1 s.
            float alpha = Mathf.Min(1f, elpased * 2.5f);
            Vector3 newPosition = Vector3.Lerp(startPosition, dropPosition, alpha);
            newPosition.y = startPosition.y + dropCurve.Evaluate(alpha) * 50f;
            cachedTransform.position = newPosition;
        }
        else
        {
            // Snaps exactly onto dropPosition before switching to RUN.
            cachedTransform.position = Vector3.Lerp(startPosition, dropPosition, 1f);
            mState = eITEM_STATE.RUN;
        }
    }

    void GetItem()
    {
        BaseUnit player = BattleManager.player;
        // Without a live, non-monster player the item stays in place and is tried again next
        // frame.
        if (null == player)
            return;
        if (!player.isAlive || player.isMonster)
            return;

        UIFace.ShowFace(UIFace.eFACE.HAPPY, player);

        switch (itemType)
        {
            case eITEM_INDEX.HEAL_50:
                {
                    int oldHp = player.hp;
                    // Adds an integer half of maxHP, capped at maxHP, and shows the real gain.
                    // Example: maxHP 101 and hp 80 give 101, not 130, and show +21.
                    player.hp = Mathf.Min( player.maxHP, player.hp + (player.maxHP / 2));
                    UIDamageManager.Show(cachedTransform.position, "HP +" + (player.hp - oldHp), Color.green);
                }
                break;

            case eITEM_INDEX.ATK_SPD_UP:                
                // The three stat items call ClearItemBuff before applying their own buff;
                // SCORE_POINT and ANGEL_WING don't.
                player.fsm.ClearItemBuff();
                player.fsm.OnAttackSpeed50(itemPower);

                UIDamageManager.Show(cachedTransform.position, "ATK SPD+", Color.green);
                break;

            case eITEM_INDEX.MOV_SPD_UP:                
                player.fsm.ClearItemBuff();
                player.fsm.OnMoveSpeed50(itemPower);

                UIDamageManager.Show(cachedTransform.position, "MOVE SPD+", Color.green);
                break;
            case eITEM_INDEX.ATK_DMG_UP:
                player.fsm.ClearItemBuff();
                player.fsm.OnAttackDamageUp50(itemPower);
                UIDamageManager.Show(cachedTransform.position, "ATK+", Color.red);
                break;
            
            case eITEM_INDEX.SCORE_POINT:                
                player.fsm.OnPointUp(itemPower);
                UIDamageManager.Show(cachedTransform.position, "P x2", Color.red);
                break;

            case eITEM_INDEX.ANGEL_WING:                
                player.fsm.OnAngelWing(itemPower);
                UIDamageManager.Show(cachedTransform.position, "ANGEL WING", Color.yellow);
                break;

            case eITEM_INDEX.MAT_202:
            case eITEM_INDEX.MAT_203:
            case eITEM_INDEX.MAT_204:
            case eITEM_INDEX.MAT_205:
            case eITEM_INDEX.MEDAL:
            case eITEM_INDEX.UP_POINT:
                GameManager.AddMaterial( itemType, itemPower);
                BattleManager.GainMaterial(itemPower);
                UIDamageManager.Show(cachedTransform.position, itemPower, itemType, Color.yellow);
                break;
            case eITEM_INDEX.BOMB_TWISTER:
            {
                GameCamera.Shake(0.2f);
                Vector3 pos = cachedTransform.position;
                // Traps are placed at ground height y = 0 below the item.
                pos.y = 0f;
                Instantiate(MonoBehaviourSingleton<InGameObjectManager>.instance.trapTwister, pos, Quaternion.identity);
            }
            break;
            case eITEM_INDEX.BOMB_BURN:
            {
                GameCamera.Shake(0.2f);
                Vector3 pos = cachedTransform.position;
                pos.y = 0f;
                GameObject effect = Instantiate(MonoBehaviourSingleton<InGameObjectManager>.instance.trapBurn, pos, Quaternion.identity);
                effect.transform.Rotate(new Vector3(0f, 45f, 0f));
            }
            break;
            case eITEM_INDEX.BOMB_FROST:
            {
                GameCamera.Shake(0.2f);
                Vector3 pos = cachedTransform.position;
                pos.y = 0f;
                GameObject effect = Instantiate(MonoBehaviourSingleton<InGameObjectManager>.instance.trapFrost, pos, Quaternion.identity);
                effect.transform.Rotate(new Vector3(0f, 45f, 0f));
            }
            break;
            case eITEM_INDEX.COIN:
            {
                int point = itemPower;
                // GOLD_BONUS adds 20%, rounded up. Example: itemPower 7 gives 8.4, credited and
                // shown as 9.
                if (BattleManager.HaveBuff(eIN_GAME_BUFF.GOLD_BONUS))
                    point = Mathf.CeilToInt( itemPower * 1.2f);
                GameManager.AddCoin(point);
                BattleManager.GainCoin(point);
                UIDamageManager.Show(cachedTransform.position, point, itemType, Color.yellow);
            }
            break;

            case eITEM_INDEX.CASH:
                // Cash goes straight into the account total without a BattleManager tally.
                GameManager.ACCOUNT.totalCash += itemPower;
                UIDamageManager.Show(cachedTransform.position, itemPower, itemType, Color.yellow);
            break;

        }

        // Coins play the gold sound; every other type, including any not handled above, plays the
        // item sound.
        switch (itemType)
        {
            case eITEM_INDEX.COIN:
                GameManager.PlayFX("fx_get_gold");
                break;
            default:
                GameManager.PlayFX("fx_get_item");
                break;
        }

        if (prefabGetEffect)
        {
            MonoBehaviourSingleton<EffectManager>.instance.PlayEffect(prefabGetEffect, cachedTransform.position);
        }

        // Reached for every type once the player checks pass.
        Destroy(gameObject);
    }
}
