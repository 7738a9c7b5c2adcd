/*
 * Opens and closes a blocking object as non-player units occupy a trigger volume. OnTriggerEnter
 * and OnTriggerExit keep mSpaceInUnitList. Each Update prunes destroyed units and steps a
 * four-state machine, whose resting states start coroutines that tween triggerObject and set the
 * next resting state when they finish. A player entering the volume is moved to the WaveRoot spawn
 * position instead of being counted.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[RequireComponent(typeof(BoxCollider))]
public class MapObjectDoor : MonoBehaviour
{
    public enum eOPEN_TRIGGER
    {
        FILL_UNIT,
    }

    public enum eCLOSE_TRIGGER
    {
        EMPTY_UNIT,
    }

    public enum eSTATE
    {
        CLOSED,
        OPENING,
        OPEN,
        ClOSING,
    }

    protected BoxCollider mCollider = null;
    public BoxCollider collider
    {
        get
        {
            if (null == mCollider)
            {
                mCollider = GetComponent<BoxCollider>();
            }
            return mCollider;
        }
    }
    public eOPEN_TRIGGER openTrigger = eOPEN_TRIGGER.FILL_UNIT;
    public eOPEN_TRIGGER closeTrigger = eOPEN_TRIGGER.FILL_UNIT;
    /// <summary>
    /// Tweened away and hidden while open; the coroutines use it without a null check, so it has to
    /// be assigned.
    /// </summary>
    public GameObject triggerObject = null;

    /// <summary>
    /// Entries are added without a duplicate check, and each exit removes one occurrence.
    /// </summary>
    protected List<BaseUnit> mSpaceInUnitList = new List<BaseUnit>();
    protected eSTATE mState = eSTATE.CLOSED;

    public void OnTriggerEnter(Collider other)
    {
        BaseUnit unit = other.GetComponent<BaseUnit>();
        if (null == unit)
        {
            return;
        }

        if (unit.isPlayer)
        {
            WaveRoot wr = FindObjectOfType<WaveRoot>();
            if (wr)
            {
                unit.position = wr.GetSpawnPosition();
            }
        }
        else
        {
            mSpaceInUnitList.Add(unit);
        }
    }

    public void OnTriggerExit(Collider other)
    {
        BaseUnit unit = other.GetComponent<BaseUnit>();
        if (null == unit)
        {
            return;
        }

        mSpaceInUnitList.Remove(unit);
    }

    private void Update()
    {
        // Units destroyed while inside compare equal to null under Unity's object equality, so
        // they are dropped here and stop holding the door open.
        mSpaceInUnitList.RemoveAll((r) => r == null);

        UpdateDoor();
    }

    private void UpdateDoor()
    {
        // Only the resting states react: while OPENING or ClOSING runs, arrivals and departures
        // wait until its coroutine sets the next resting state.
        switch (mState)
        {
            case eSTATE.CLOSED:
                {
                    if (mSpaceInUnitList.Count > 0)
                    {
                        mState = eSTATE.OPENING;
                        StartCoroutine(coOpening());
                    }
                }
                break;
            case eSTATE.OPEN:
                {
                    if (mSpaceInUnitList.Count == 0)
                    {
                        mState = eSTATE.ClOSING;
                        StartCoroutine(coClosing());
                    }
                }
                break;
        }
    }

    private IEnumerator coOpening()
    {
        // Opening takes 5 seconds in all: 3 seconds of waiting, then a 2-second tween to y -200,
        // after which the object is hidden.
        yield return new WaitForSeconds(3.0f);

        TweenPosition.Begin(triggerObject, 2, new Vector3(0, -200, 0));
        yield return new WaitForSeconds(2.0f);
        triggerObject.SetActive(false);

        mState = eSTATE.OPEN;
    }

    private IEnumerator coClosing()
    {
        // Closing takes 3 seconds; the object is shown again first so that its 2-second tween back
        // to the origin is visible.
        yield return new WaitForSeconds(1.0f);
        triggerObject.SetActive(true);
        TweenPosition.Begin(triggerObject, 2, new Vector3(0, 0, 0));
        yield return new WaitForSeconds(2.0f);

        mState = eSTATE.CLOSED;
    }
}
