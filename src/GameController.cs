/*
 * Turns touch sticks, WASD keys and gamepad axes into move and attack calls on the player unit,
 * and keeps the charge, HP and shield bars and the camera following that unit. Update does nothing
 * until SetMainCharactor has supplied a UnitPlayer, and the bars stay still until SetCamera has
 * also run. Update then picks one of three control schemes from controllType. The attack handlers
 * share mAttackState as a NONE/ATTACK/CHARGE state machine, and the move handlers share isMove.
 * LateUpdate eases the camera after the frame's Update calls, and a self-restarting coroutine
 * loops the charge sound while the unit charges.
 */
using UnityEngine;
using System.Collections;

public class GameController : MonoBehaviour {
    protected enum eATTACK_STATE { NONE, ATTACK, CHARGE,  }
 
    /// <summary>
    /// Set in Awake, so the last GameController to wake is the one reached through this property.
    /// </summary>
    public static GameController instance { get; protected set; }

    protected GameObject mMainObject;
    protected Transform mMainTransform;
    protected UnitPlayer mMainUnit;
    
    /// <summary>
    /// Overwritten in Start from the saved CONTROLLER_TYPE preference, so this default only holds
    /// before Start.
    /// </summary>
    protected eCONTROLL_TYPE controllType = eCONTROLL_TYPE.AUTO_SHOT;
    public UIController moveController;
    public UIController attackController;
    public UIProgressBar barCharge;
    public UISlider barHp;
    public UISlider barShield;
    public UIToggle btnAuto;
       
    protected GameCamera mCamera;
    protected Transform mCameraTransform;

    /// <summary>
    /// Multiplied by deltaTime and the unit's moveSpeed in UpdateCamera to give the share of the
    /// remaining gap the camera closes each frame.
    /// </summary>
    [Range(0f, 1f)]
    public float CameraSlerpScale = 0.1f;

    /// <summary>
    /// Cleared by Reset and whenever the unit's controller is disabled; isMove is true between
    /// OnMoveStart and OnMoveEnd.
    /// </summary>
    eATTACK_STATE mAttackState;
    bool isMove;
    /// <summary>
    /// Indexed by chargeLevel in UpdateUI, so charge levels must stay within 0 to 3.
    /// </summary>
    Color[] CHARGE_LEVEL_COLOR = new Color[]{ Color.white, Color.yellow, new Color( 1f, 0.5f, 0f), Color.red };

    public static int CONTROLLER_TYPE
    {
        // Stored as an int; with nothing saved it reads as STICK.
        get { return PlayerPrefs.GetInt("CONTROLL_TYPE", (int)eCONTROLL_TYPE.STICK); }
        set { PlayerPrefs.SetInt("CONTROLL_TYPE", value); }
    }
    public static float CONTROLLER_SIZE
    {
        // Uniform scale for both on-screen sticks, applied only in Start; defaults to 1.
        get { return PlayerPrefs.GetFloat("CONTROLLER_SIZE", 1f); }
        set { PlayerPrefs.SetFloat("CONTROLLER_SIZE", value); }
    }

	public void SetMainCharactor( BaseUnit ch )
    {
        // The "as" cast gives null when ch is not a UnitPlayer; Update then stays idle, while the
        // transform is still kept for the camera.
        mMainUnit = ch as UnitPlayer;
        mMainObject = ch.gameObject;
        mMainTransform = ch.transform;
        UpdateUI();
    }

    public void SetCamera(GameCamera camera, Vector3 pos)
    {
        mCamera = camera;
        mCameraTransform = camera.transform;
        // Snaps the camera to pos at once; UpdateCamera only eases it toward the unit afterwards.
        mCameraTransform.position = pos;
        UpdateUI();
    }

    public bool pause
    {
        get; set;
    }

	void Awake () 
    {
        instance = this;
	}
	
    void Start()
    {
        // A later change to CONTROLLER_SIZE has no effect until the next Start.
        attackController.transform.localScale = new Vector3(CONTROLLER_SIZE, CONTROLLER_SIZE, CONTROLLER_SIZE);
        moveController.transform.localScale = new Vector3(CONTROLLER_SIZE, CONTROLLER_SIZE, CONTROLLER_SIZE);
        controllType = (eCONTROLL_TYPE)CONTROLLER_TYPE;
        btnAuto.value = controllType == eCONTROLL_TYPE.AUTO_SHOT;
        btnAuto.activeSprite.SetActive(btnAuto.value);
        // The toggle only switches between AUTO_SHOT and STICK and saves the choice immediately;
        // it never selects JOYSTICK.
        btnAuto.SetEventOnClick(delegate(GameObject go)
        { 
            btnAuto.activeSprite.SetActive(btnAuto.value);
            controllType = btnAuto.value ? eCONTROLL_TYPE.AUTO_SHOT : eCONTROLL_TYPE.STICK;
            CONTROLLER_TYPE = (int)controllType;
        });
        // The on-screen sticks are hidden only for JOYSTICK, and this is checked only here.
        attackController.SetActive(controllType != eCONTROLL_TYPE.JOYSTICK);
        moveController.SetActive(controllType != eCONTROLL_TYPE.JOYSTICK);

        // Started once here; the coroutine keeps itself running by starting itself again.
        StartCoroutine(coPlayChargeFX());
    }

	void Update () 
    {
        // When paused or without a player unit, nothing runs, not even the bars.
        if (pause || !mMainUnit)
            return;

        // Input is handled only while playing, levelling up or on the clear screen; any other game
        // state freezes both bars and controls.
        switch (BattleManager.gameState)
        {
            case eGAME_STATE.PALYING:
            case eGAME_STATE.LEVEL_UP:
            case eGAME_STATE.CLEAR:
                break;
            default:
                return;
        }

        UpdateUI();

        if (!mMainUnit.isControllerDisable)
        {
            // WASD only moves the move stick's drag handle; it is not passed to the unit directly.
            UpdateInput();
            switch (controllType)
            {
                case eCONTROLL_TYPE.STICK:
                    UpdateAttackStick();
                    UpdateMove();
                    break;
                case eCONTROLL_TYPE.AUTO_SHOT:
                    UpdateAutoShot();
                    UpdateMove();
                    break;
                case eCONTROLL_TYPE.JOYSTICK:
                    UpdateJoystickAttack();
                    UpdateJoystickMove();
                    break;
            }
        }
        else
        {
            // The states are dropped without end callbacks, so a held stick begins again with
            // OnChargeStart, OnAttackStart or OnMoveStart once control returns.
            mAttackState = eATTACK_STATE.NONE;
            isMove = false;
        }
	}
	void LateUpdate()
	{
     	// Runs after every Update of the frame, so the camera chases the unit's position for this
     	// frame.
     	UpdateCamera();
    }

    void UpdateUI()
    {
        if (!mMainUnit || !mCamera)
            return;

        // A charge bust overrides the normal display: the bar shows bust progress and keeps its
        // last colour. With no bust and chargeMax 0, the bar is left untouched.
        if (mMainUnit.chargeBust > 0)        
            barCharge.value = mMainUnit.chargeBust / mMainUnit.chargeBustMax;
        else if(mMainUnit.chargeMax > 0f)        
        {
            barCharge.foregroundWidget.color = CHARGE_LEVEL_COLOR[ mMainUnit.chargeLevel ];
            barCharge.value = mMainUnit.chargeProgress;
        }

        // Multiplying by 1f forces float division; units without a shield get an empty bar,
        // written only when it is not already 0.
        if (mMainUnit.maxShield != 0)        
            barShield.value = mMainUnit.shield / (mMainUnit.maxShield * 1f);
        else if (barShield.value != 0f)
            barShield.value = 0f;

        if (mMainUnit.maxHP != 0)
        { 
            barHp.value = mMainUnit.hp / (mMainUnit.maxHP * 1f);

            // Going from world to screen through the game camera, then from screen to world
            // through the UI camera, pins the HP bar over the unit.
            Vector2 pos = mCamera.main.WorldToScreenPoint(mMainUnit.position);
            barHp.transform.position = UICamera.mainCamera.ScreenToWorldPoint(pos);
        }
    }

    void UpdateCamera()
    {
        if (!mCameraTransform)
            return;

        // Exact equality skips the lerp once the camera sits on the unit.
        if (mCameraTransform.position == mMainTransform.position )
            return;

        // Example: deltaTime 0.0167, scale 0.1 and moveSpeed 30 give 0.05, so the camera covers 5%
        // of the remaining distance this frame; a moveSpeed of 0 leaves the camera still.
        float slerp = Time.deltaTime * (CameraSlerpScale * mMainUnit.moveSpeed);
        if (slerp != 0f)
            mCameraTransform.position = Vector3.Lerp(mCameraTransform.position, mMainTransform.position, slerp);
    }
    void UpdateInput()
    {
        Vector3 pos = Vector3.zero;
        // The two arrays pair by index: W up, S down, A left, D right.
        KeyCode[] keyList = new KeyCode[] { KeyCode.W, KeyCode.S, KeyCode.A, KeyCode.D };
        Vector3[] dir = new Vector3[] { Vector3.up, Vector3.down, Vector3.left, Vector3.right };

        for (int i = 0; i < keyList.Length; i++)
        {
            if (Input.GetKey(keyList[i]))
                pos += dir[i];
            // Releasing any of the four keys recentres the stick even while other keys are held;
            // the lines below then re-offset the handle from the keys still down.
            if (Input.GetKeyUp(keyList[i]))
            {
                moveController.goDrag.transform.localPosition = Vector3.zero;
                moveController.trMover.transform.localPosition = Vector3.zero;
            }
        }

        // Example: W and D held give (1,1,0), normalised to about (0.71,0.71,0) and scaled to
        // (7.1,7.1,0); W and S together cancel and leave the handle where it was.
        if (pos != Vector3.zero)
            moveController.goDrag.transform.localPosition = pos.normalized * 10f;
    }
    public void Reset()
    {
        // Clears both states without sending any end callbacks to the unit.
        mAttackState = eATTACK_STATE.NONE;
        isMove = false;
    }

    void UpdateAutoShot()
    {
        // On the clear screen the unit only turns toward the attack stick and fires nothing.
        if ( BattleManager.gameState == eGAME_STATE.CLEAR )
        { 
            mMainUnit.LookAt(attackController.direction);
            return;
        }


        mMainUnit.OnUpdateAttackController(attackController.direction, attackController.strength);
        // Dragging the attack stick charges. From NONE it starts a charge; from ATTACK it first
        // ends auto-fire and returns to NONE, so the charge starts on the next frame.
        if (attackController.isDragging)
        {
            switch (mAttackState)
            {
                case eATTACK_STATE.NONE:
                    mMainUnit.OnChargeStart();
                    mAttackState = eATTACK_STATE.CHARGE;
                    BattleManager.ChargeShotCountUp();
                    break;
                case eATTACK_STATE.ATTACK:
                    mMainUnit.OnAttackEnd(attackController.direction);
                    mAttackState = eATTACK_STATE.NONE;
                    break;
                case eATTACK_STATE.CHARGE:
                    mMainUnit.OnCharge(attackController.direction);
                    break;
            }
        }
        else
        {
            // During a charge bust the state is held as it is, so neither a charge release nor
            // auto-fire happens until the bust ends.
            if (mMainUnit.chargeBust > 0f)
                return;
            // With the stick released, a pending charge fires and returns to NONE, the next frame
            // starts auto-fire, and from then on every frame shoots.
            switch (mAttackState)
            {
                case eATTACK_STATE.CHARGE:
                    mMainUnit.OnChargeEnd(attackController.direction);
                    mAttackState = eATTACK_STATE.NONE;
                    break;
                case eATTACK_STATE.NONE:
                    mMainUnit.OnAttackStart();
                    mAttackState = eATTACK_STATE.ATTACK;
                    break;
                case eATTACK_STATE.ATTACK:
                    // Aim order: a focused target, else the move stick's direction while it is
                    // dragged, else straight ahead.
                    if (mMainUnit.AutoFocus())
                    {
                        mMainUnit.AutoLookAt(mMainUnit.rotateSpeed);
                        mMainUnit.OnAttack(mMainUnit.forward);
                    }
                   else if(moveController.isDragging)
                        mMainUnit.OnAttack( moveController.direction);
                   else
                       mMainUnit.OnAttack(mMainUnit.forward);

                    break;
            }
        }
    }

    IEnumerator coPlayChargeFX ()
    {
        while (mMainUnit == null)
            yield return null;

        // Replays the charge sound back to back while the unit charges without a bust during play;
        // without a clip it polls every frame.
        while (mMainUnit.HasFlag(UnitPlayer.eFlAG.CHARGE) && !mMainUnit.HasFlag(UnitPlayer.eFlAG.CHARGE_BUST) && BattleManager.gameState == eGAME_STATE.PALYING)
        {
            AudioClip clip = GameManager.PlayFX("fx_charge");

            if (null != clip)
                yield return new WaitForSeconds(clip.length);
            else
                yield return null;
        }

        // This instance ends after starting a fresh copy, so a single chain keeps checking the
        // charge flags about once per frame.
        yield return new WaitForEndOfFrame();

        StartCoroutine(coPlayChargeFX());
    }
    void UpdateAttackStick()
    {
        mMainUnit.OnUpdateAttackController(attackController.direction, attackController.strength);
        if (attackController.isDragging)
        {
            switch (mAttackState)
            {
                case eATTACK_STATE.NONE:                    
                    // The first frame of a drag decides the action: a stick strength above 0.75
                    // fires, anything less charges.
                    if (attackController.strength > 0.75f)
                    {
                        mAttackState = eATTACK_STATE.ATTACK;
                        mMainUnit.OnAttackStart();                        
                    }
                    else
                    {
                        mAttackState = eATTACK_STATE.CHARGE;
                        mMainUnit.OnChargeStart();
                        BattleManager.ChargeShotCountUp();
                    }
                    break;

                case eATTACK_STATE.ATTACK:                    
                    mMainUnit.OnAttack(attackController.direction);
                    break;
                case eATTACK_STATE.CHARGE:
                    // A charge still at level 0 turns into normal fire if the stick is then pushed
                    // past 0.75; once a level is gained it keeps charging.
                    if (mMainUnit.chargeLevel == 0 && attackController.strength > 0.75f)
                    {
                        mMainUnit.OnChargeEnd(attackController.direction);
                        mMainUnit.OnAttackStart();
                        mAttackState = eATTACK_STATE.ATTACK;
                    }
                    else
                    {
                        mMainUnit.OnCharge(attackController.direction);
                    }
                    break;

            }
        }
        else
        {
            // Releasing ends whichever action was running and returns to NONE.
            if (mAttackState != eATTACK_STATE.NONE)
            { 
                if(mAttackState == eATTACK_STATE.CHARGE)
                    mMainUnit.OnChargeEnd(attackController.direction);
                if(mAttackState == eATTACK_STATE.ATTACK)
                    mMainUnit.OnAttackEnd(attackController.direction);
                mAttackState = eATTACK_STATE.NONE;
            }
        }
    }
    void UpdateJoystickMove()
    {
        Vector3 dir = Vector3.zero;
        // The gamepad axes map onto the ground plane: Horizontal to x, Vertical to z.
        dir.x = Input.GetAxis("Horizontal");
        dir.z = Input.GetAxis("Vertical");
        if (dir == Vector3.zero)
        {
            if (isMove)
            {
                mMainUnit.OnMoveEnd();
                isMove = false;
            }
        }
        else
        {
            // The first frame with input only sends OnMoveStart; OnMove follows from the next
            // frame.
            if (isMove)
                mMainUnit.OnMove(dir);
            else
            {
                isMove = true;
                mMainUnit.OnMoveStart();
            }
        }
    }
    void UpdateJoystickAttack()
    {
        Vector3 dir = Vector3.zero;
        dir.x = Input.GetAxis("AttackH");
        // The vertical attack axis is negated. Strength is the length of dir, so a full diagonal
        // push of (1,0,1) gives about 1.41.
        dir.z = -Input.GetAxis("AttackV");

        mMainUnit.OnUpdateAttackController( dir, Vector3.Distance( dir, Vector3.zero));

        // Holding button 5 ends any stick firing, then charges and skips stick firing until the
        // button is released.
        if (Input.GetKey(KeyCode.JoystickButton5))
        {
            if (mAttackState != eATTACK_STATE.CHARGE)
            {
                if (mAttackState == eATTACK_STATE.ATTACK)
                    mMainUnit.OnAttackEnd(dir);
                mAttackState = eATTACK_STATE.CHARGE;
                mMainUnit.OnChargeStart();
                BattleManager.ChargeShotCountUp();
            }
            else
            {
                mMainUnit.OnCharge(dir);
            }
            return;
        }
        else if(Input.GetKeyUp(KeyCode.JoystickButton5))
        {
            // On the frame the button is released, a running charge fires, and the stick logic
            // below still runs in the same frame.
            if (mAttackState == eATTACK_STATE.CHARGE)
            {
                mMainUnit.OnChargeEnd(dir);
                mAttackState = eATTACK_STATE.NONE;
            }
        }

        // With the stick centred, firing stops and the state returns to NONE.
        if (dir == Vector3.zero)
        {
            if (mAttackState != eATTACK_STATE.NONE)
            {
                if (mAttackState == eATTACK_STATE.ATTACK)
                    mMainUnit.OnAttackEnd(dir);
                mAttackState = eATTACK_STATE.NONE;
            }
        }
        else
        {
            switch (mAttackState)
            {
                case eATTACK_STATE.NONE:
                    if (dir != Vector3.zero)
                    {
                        mAttackState = eATTACK_STATE.ATTACK;
                        mMainUnit.OnAttackStart();
                    }
                    break;

                case eATTACK_STATE.ATTACK:
                    mMainUnit.OnAttack(dir);
                    break;
            }
        }
    }
    void UpdateMove()
    {
        if (moveController.isDragging)
        {
            // A drag below 0.2 strength is ignored without ending a move in progress, so a moving
            // unit gets neither OnMove nor OnMoveEnd until the stick leaves this dead zone or is
            // released.
            if (moveController.strength < 0.2f)
                return;

            if (isMove)
                mMainUnit.OnMove(moveController.direction);
            else
            {
                isMove = true;
                mMainUnit.OnMoveStart();
            }
        }
        else
        {
            if (isMove)
            {
                mMainUnit.OnMoveEnd();
                isMove = false;
            }
        }
    }
}
