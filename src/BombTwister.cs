/*
 * A spinning whirlwind that, on each frame of its lifeTime, forces nearby monsters into the
 * gravity state centred on its position and records them. When time runs out, it sends each
 * recorded monster that is still alive back through OnReturnState, clears the record and destroys
 * itself. A wind sound loops for as long as it exists.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BombTwister : MonoBehaviour
{
	public float area = 0f;
	public float lifeTime = 0f;

	protected Transform mTransform;
	private float mElapsedTime;
	List<BaseUnit> mLists = new List<BaseUnit>();

	#region Property
	public Transform cachedTransform
	{
		get
		{
			if (null == mTransform)
			{
				mTransform = transform;
			}
			return mTransform;
		}
	}
	#endregion Property

	#region MonoBehaviour
	void Start()
	{
        StartCoroutine(coPlayFX());
	}

	void Update()
	{
        mElapsedTime += Time.deltaTime;
        if (mElapsedTime >= lifeTime)
        {
			Return();

			GameObject.DestroyImmediate(gameObject);
			return;
        }
		// Spins at 500 degrees per second.
		transform.Rotate(Vector3.up, Time.deltaTime * 500f);
		Play();
	}
	#endregion MonoBehaviour

	private void Play()
	{
		Vector3 cachedPosition = cachedTransform.position;

		foreach (var monster in UnitMonster.mMonsterList)
		{
			if (!monster.isAlive)
			{
				continue;
			}

			if (monster.immuneKnockback)
			{
				continue;
			}

            // Monsters already in the gravity state are skipped, so a held monster is not added
            // every frame. One that leaves the state and is caught again is listed again.
            if (monster.fsm._CurrentStateName == TFSM<State_Gravity>.Name)
            {
                continue;
            }

            float distance = Vector3.Distance(monster.position, cachedPosition);
			if (distance > area)
			{
				continue;
			}

            monster.fsm.SetCurrentState(TFSM<State_Gravity>.GetObject(), cachedPosition);
			mLists.Add(monster);
		}
	}
	
	private void Return()
	{
		foreach (var obj in mLists)
		{
			if (!obj.isAlive)
			{
				continue;
			}
			obj.OnReturnState();
		}
		mLists.Clear();
	}

    IEnumerator coPlayFX()
    {
        while (true)
        {
            var clip = GameManager.PlayFX("fx_state_wind");
            if (null != clip)
            {
                yield return new WaitForSeconds(clip.length);
            }
            yield return new WaitForEndOfFrame();
        }
    }
}
