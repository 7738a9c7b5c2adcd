using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Xunit.Abstractions;

public class TitleTests : GameTest
{
	readonly ITestOutputHelper m_Out;
	public TitleTests(ITestOutputHelper o) { m_Out = o; }

	[Fact]
	public void Explore()
	{
		Host.CreateSceneObject("InitScene", null, typeof(InitScene));
		Run(5f);
		PanelTitle title = Find<PanelTitle>();
		m_Out.WriteLine("start enabled " + title.btnStart.enabled + " name " + title.btnStart.name);
		Click(title.btnStart, 1f);
		m_Out.WriteLine(SceneManager.GetActiveScene().name);
		foreach (string l in Log) m_Out.WriteLine(l);
	}
}
