// Jobs that reach the publisher's servers: each test starts stubs/Server on a free port of this machine and sets
// the device settings (PROGRAM_SERVER at it, PROGRAM_COUNTRY germany).
using System.IO;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

public class PublisherServerTests : GameTest
{
	readonly Server m_Server;
	readonly string m_Grants;

	public PublisherServerTests()
	{
		TcpListener free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		int port = ((IPEndPoint)free.LocalEndpoint).Port;
		free.Stop();
		m_Grants = Path.Combine(DataFolder, "grants.txt");
		m_Server = new Server(port, Server.Folder, m_Grants);
		Host.Device("http://127.0.0.1:" + port, "de");
	}

	public override void Dispose()
	{
		m_Server.Dispose();
		base.Dispose();
	}

	[Fact]
	public void TheTitleAsksConsentInAnEuCountryAndPassesAfterAgreeing()
	{
		Host.CreateSceneObject("InitScene", null, typeof(InitScene));
		Run(3f);
		GDPRController gdpr = Popup<PopupGDPR>().controller;
		Assert.True(gdpr.introGDPRCheckObject.activeInHierarchy);
		Assert.False(Find<PanelTitle>().btnStart.enabled);

		Click("btnAgree");
		Assert.False(IsActive<PopupGDPR>());
		Assert.True(Prefs.GetBoolean(PrefsKeys.isAgreeGDPR));
		Assert.True(Find<PanelTitle>().btnStart.enabled);
		Assert.Empty(Errors);
	}

	[Fact]
	public void CommunityShowsTheServersGames()
	{
		Garrison(true);
		Click("btnCommunity");
		Run(1f);
		Assert.Equal(new[] { "com.example.brickfarm", "com.example.moonrunner", "com.example.tinychef" },
			MoreGameManager.Instance.moreGamePackages.ConvertAll(p => p.aosPackage));
		Assert.Equal(3, Popup<PopupMoreGame>().GetComponentsInChildren<MoreGameItemContainer>().Length);
		Assert.Empty(Errors);
	}

	[Fact]
	public void OptionsMobiDoorPaysAGrantOnce()
	{
		Click(Garrison().btnOption);
		File.WriteAllText(m_Grants, Common.velrovoGameID + " " + SDKManager.VELROVO.UserID + " 30\n");
		Click(Popup<PopupOption>().btnMobiDoor);
		Assert.Equal(STR.SYS_POPUP_MOBI_DOOR_REQUEST_OK.Replace("[#CASH]", "30"), Message);
		Assert.Equal(30, GameManager.ACCOUNT.totalCash);
		OK();

		Click(Popup<PopupOption>().btnMobiDoor);
		Assert.Equal(STR.SYS_POPUP_MOBI_DOOR_REQUEST_EMPTY, Message);
		Assert.Equal(30, GameManager.ACCOUNT.totalCash);
		Assert.Empty(Errors);
	}
}
