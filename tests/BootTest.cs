using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class BootTest : GameTest
{
	[Fact]
	public void BootLoadsTitleAndSeedsTheTwoShopsOnFirstPlay()
	{
		Host.CreateSceneObject("InitScene", null, typeof(InitScene));
		Run(1f);
		Assert.Equal("00_TitleScene", SceneManager.GetActiveScene().name);
		Assert.Equal(eBUILD_TYPE.ARMOR_SHOP, GameManager.BUILD.GetType(0));
		Assert.Equal(eBUILD_TYPE.WEAPON_SHOP, GameManager.BUILD.GetType(1));
		Assert.Equal(eBUILD_STATE.COMPLETE, GameManager.BUILD.GetState(0));
	}
}
