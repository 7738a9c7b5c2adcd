/*
 * Applies a stage's weather. Night and rain overlays are switched on from the stage row and kept
 * centred on the player's screen position each frame, and rain starts a self-repeating lightning
 * coroutine. Each strike flashes the screen, marks a random NavMesh point near the player, plays
 * thunder, shakes the camera, spawns the bolt and stuns living units within 30 units. OnDisable
 * stops the chain.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.AI;

public class GameWeather : MonoBehaviour { 
	public static GameWeather instance { get; protected set; }

	protected GameObject mMainObject;
	protected Transform mMainTransform;
	protected UnitPlayer mMainUnit;

	protected GameCamera mCamera;
	protected Transform mCameraTransform;

	public GameObject goNight;
	public GameObject goRain;
	public GameObject prefabLighting;
	public GameObject prefabLightingReady;
	public Transform trNightTexture;
	public Transform trRainEffect;
	public Transform trRainTexture;
	public GameObject goLightTexture;

	eWEATHER mWeather;

	Vector3 randomSpawnVector = new Vector3();
	float randomAngle;
	public float areaSize = 300;
	void Awake () 
	{
		instance = this;
	}
	void OnDisable()
	{
		// Stopping all coroutines ends the lightning chain and any pending thunder sound.
		StopAllCoroutines ();
	}
	public void SetMainCharactor( BaseUnit ch )
	{
		mMainUnit = ch as UnitPlayer;
		mMainObject = ch.gameObject;
		mMainTransform = ch.transform;
	}

	public void SetCamera(GameCamera camera)
	{
		mCamera = camera;
		mCameraTransform = camera.transform;
	}



	public void SetStageInfo( Data_Stage_InfoRow row)
	{
		mWeather = (eWEATHER)row.m_Weather;
		goNight.SetActive (mWeather == eWEATHER.NIGHT);
		goRain.SetActive (mWeather == eWEATHER.RAIN);
		goLightTexture.SetActive (false);
		switch (mWeather) {
		case eWEATHER.RAIN:
			// The first strike comes 10 seconds after the stage info is applied, as a single
			// strike.
			StartCoroutine (coUpdateLighting (10f, 1));
			break;
		}
	}
	void Update()
	{ 
		switch (mWeather) {
		case eWEATHER.NIGHT:
			UpdateNight ();
			break;
		case eWEATHER.RAIN:
			UpdateRain ();
			break;
		}
	}
	void UpdateNight()
	{
		if (mMainUnit == null || mCamera == null)
			return;

		if (UICamera.mainCamera == null)
			return;
		Vector2 pos = mCamera.main.WorldToScreenPoint(mMainUnit.position);
		trNightTexture.position = UICamera.mainCamera.ScreenToWorldPoint(pos);
	}
	void UpdateRain()
	{
		if (mMainUnit == null || mCamera == null)
			return;

		if (UICamera.mainCamera == null)
			return;
		// With t of 1 the lerp returns the player's position, so the rain effect sits on the
		// player.
		trRainEffect.transform.position = Vector3.Lerp( goRain.transform.position, mMainUnit.position, 1f);
		Vector2 pos = mCamera.main.WorldToScreenPoint(mMainUnit.position);
		trRainTexture.position = UICamera.mainCamera.ScreenToWorldPoint(pos);
	}

	IEnumerator coUpdateLighting( float t, int count )
	{
		yield return new WaitForSeconds (t);
		// The delay runs first; after it, strikes wait until a player unit is set.
		while (mMainUnit == null)
			yield return null;
		
		for(int i = 0; i < count; ++ i)
		{
			goLightTexture.SetActive (true);
			yield return new WaitForSeconds (0.1f);
			goLightTexture.SetActive (false);
			yield return new WaitForSeconds (0.5f);
			// Timeline per strike: 0.1 s flash, 0.5 s pause, warning prefab, thunder 0.7 s later,
			// then bolt and stun 1 s after the warning, followed by 0.5 to 2 s before the next
			// strike.
			Vector3 pos = RandomPostion (mMainUnit.transform.position);
			GameObject goReady = Instantiate (prefabLightingReady, pos, Quaternion.identity);
			Destroy (goReady, 2f);
			StartCoroutine (coPlayLightingSound ());
			yield return new WaitForSeconds (1f);
			GameCamera.Shake (0.3f);
			GameObject goLighting = Instantiate (prefabLighting, pos, Quaternion.identity);
			TakeStun (pos);
			Destroy( goLighting, 5f);
			yield return new WaitForSeconds (Random.Range (0.5f, 2f));
		}
		// Random.Range with ints excludes the upper bound, so the next burst holds 1 to 3 strikes
		// and starts after 5 to 10 seconds.
		StartCoroutine (coUpdateLighting (Random.Range (5f, 10f), Random.Range( 1, 4)));
	}
	IEnumerator coPlayLightingSound()
	{
		yield return new WaitForSeconds (0.7f);
		GameManager.PlayFX ("fx_thunder");
	}
	void TakeStun( Vector3 pos)
	{ 
		// Loops over a copy of the monster list with the player appended. The player can be
		// stunned too, and changes to the monster list during stun calls don't disturb the loop.
		foreach (BaseUnit i in new System.Collections.Generic.List<BaseUnit> (UnitMonster.mMonsterList) {( mMainUnit)}) {
			if (!i.isAlive)
				continue;
			if (i.immuneStun)
				continue;
			float d = Vector3.Distance (i.position, pos);
			// A distance of exactly 30 still stuns.
			if (d > 30)
				continue;
			i.TakeStun (1f);
		}
	}
	public Vector3 RandomPostion( Vector3 startpos )
	{
		Vector3 nextPos = startpos;
		int count;
		NavMeshHit hit = new NavMeshHit ();
		// Takes up to 100 samples; each must land within 1 unit of the NavMesh, otherwise the last
		// unsnapped point is returned.
		for (count = 0; count < 100; ++count) {			
			randomAngle = Random.Range (0, 91);
			randomSpawnVector.x = Mathf.Sin (randomAngle) * areaSize + startpos.x;
			randomSpawnVector.z = Mathf.Cos (randomAngle) * areaSize + startpos.z;
			randomSpawnVector.y = startpos.y;
			// Vector3.Lerp clamps t to 0..1. A negative draw therefore returns the ring point at
			// areaSize, and a positive one returns a point between the ring and startpos.
			nextPos = Vector3.Lerp (randomSpawnVector, startpos, Random.Range (-1f, 1f));	
			if (NavMesh.SamplePosition (nextPos, out hit, 1f, NavMesh.AllAreas)) {
				return hit.position;
			}
		}
		return nextPos;
	}
}
