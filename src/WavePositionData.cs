/*
 * Per-stage spawn layout that WaveRoot looks up by stageIndex, with stageIndex 0 as the fallback.
 */
using UnityEngine;
using System.Collections.Generic;

public class WavePositionData : MonoBehaviour
{
	public int stageIndex = -1;
	public GameObject goMainObj = null;
    public Transform trSpawnPoint = null;

    public List<WaveArea> areaList = new List<WaveArea>();
}
