using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Xunit.Abstractions;

public class ProbeTests : GameTest
{
	readonly ITestOutputHelper o;
	public ProbeTests(ITestOutputHelper o) { this.o = o; }

	[Fact]
	public void Probe()
	{
		Load("01_GarrisonScene", 3f);
		o.WriteLine("scene " + SceneManager.GetActiveScene().name + " char=" + BattleManager.SELECT_CHARACTER + " energy=" + GameManager.GetEnergy());
		foreach (var l in Log) o.WriteLine(l);
		Log.Clear();
		BattleManager.SELECT_STAGE = 1002;
		Load("02_BattleScene", 8f);
		o.WriteLine("state " + BattleManager.gameState + " player=" + (BattleManager.player != null) + " popups " + string.Join(",", UnityEngine.Object.FindObjectsOfType<PopupBase>().Where(p => p.gameObject.activeInHierarchy).Select(p => p.name)));
		foreach (var l in Log) o.WriteLine(l);
		Run(10f);
		o.WriteLine("state " + BattleManager.gameState + " time " + BattleManager.elapsedTime + " point " + BattleManager.point + " monsters " + UnitMonster.mMonsterList.Count + " hp " + BattleManager.player?.hp);
	}
}
