// Jobs that reach the publisher's servers: each test starts stubs/Server on a free port of this machine and sets
// the device settings (PROGRAM_SERVER at it, PROGRAM_COUNTRY germany).
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// xUnit builds a new instance for each test, so every test gets its own free port, stub server,
/// grants file and device settings, and Dispose runs after each one.
/// </summary>
public class PublisherServerTests : GameTest
{
	readonly Server m_Server;
	/// <summary>
	/// Path of the grants file inside this test's DataFolder, handed to the server at start; the
	/// tests that expect a payout write it just before tapping the door.
	/// </summary>
	readonly string m_Grants;
	readonly string m_Url;

	public PublisherServerTests()
	{
		// Port 0 lets the system pick a free port; the listener is stopped before the Server is
		// built so the Server can bind to that port.
		TcpListener free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		int port = ((IPEndPoint)free.LocalEndpoint).Port;
		free.Stop();
		m_Grants = Path.Combine(DataFolder, "grants.txt");
		m_Server = new Server(port, Server.Folder, m_Grants);
		m_Url = "http://127.0.0.1:" + port;
		Host.Device(m_Url, "de");
	}

	public override void Dispose()
	{
		// The server goes first, because base.Dispose deletes DataFolder, and the grants file the
		// server was given lives there.
		m_Server.Dispose();
		base.Dispose();
	}

	[Fact]
	public void TheTitleAsksConsentInAnEuCountryAndPassesAfterAgreeing()
	{
		Host.CreateSceneObject("InitScene", null, typeof(InitScene));
		// Three seconds let InitScene run its start far enough for the consent popup to open over
		// the title.
		Run(3f);
		GDPRController gdpr = Popup<PopupGDPR>().controller;
		Assert.True(gdpr.introGDPRCheckObject.activeInHierarchy);
		Assert.False(Find<PanelTitle>().btnStart.enabled);

		Click("btnAgree");
		Assert.False(IsActive<PopupGDPR>());
		// Agreeing is saved in Prefs as well as closing the popup, so the title's Start button is
		// enabled.
		Assert.True(Prefs.GetBoolean(PrefsKeys.isAgreeGDPR));
		Assert.True(Find<PanelTitle>().btnStart.enabled);
		Assert.Empty(Errors);
	}

	[Fact]
	public void CommunityShowsTheServersGamesWhoseTapsOpenTheStoreAndClose()
	{
		Garrison(true);
		Click("btnCommunity");
		Run(1f);
		// The packages come back in the order the stub server lists them.
		Assert.Equal(new[] { "com.example.brickfarm", "com.example.moonrunner", "com.example.tinychef" },
			MoreGameManager.Instance.moreGamePackages.ConvertAll(p => p.aosPackage));
		MoreGameItemContainer[] items = Popup<PopupMoreGame>().GetComponentsInChildren<MoreGameItemContainer>();
		Assert.Equal(3, items.Length);

		Click(items[0].ItemBGTexture);
		// Host.Log appends each logged line, so Log.Last() is the most recent store link the tap
		// opened.
		Assert.Matches("^open url: market://details\\?id=com\\.example\\.", Log.Last());
		Click("moreBGTexture");
		Assert.Equal("open url: http://play.google.com/store/apps/dev?id=1000000000000000000", Log.Last());
		Assert.True(IsActive<PopupMoreGame>());
		Click("closeBGTexture");
		Assert.False(IsActive<PopupMoreGame>());
		Assert.Null(Find<MoreGameContainer>());
		Assert.Empty(Errors);
	}

	[Fact]
	public void OnTheLobbysSecondStartEscapeClosesTheListItOpened()
	{
		// Outside the EU, so the intro asks no consent.
		Host.Device(m_Url, "kr");
		Load("IntroLoading", 1f);
		RunUntil(() => SceneManager.GetActiveScene().name == "Lobby");
		Assert.Null(Find<MoreGameContainer>());
		// Restart keeps the saved data but resets the host, so the device settings are set again
		// before the second start.
		Restart();
		Host.Device(m_Url, "kr");
		Load("IntroLoading", 1f);
		RunUntil(() => Find<MoreGameContainer>() != null);
		Assert.NotNull(Find<MoreGameContainer>());

		Host.PressKey(KeyCode.Escape, 1);
		Run(0.5f);
		Assert.Null(Find<MoreGameContainer>());
		Assert.Empty(Errors);
	}

	[Fact]
	public void TheLobbysSupportCheckPaysTheGrantItReports()
	{
		Host.Device(m_Url, "kr");
		Load("IntroLoading", 1f);
		RunUntil(() => SceneManager.GetActiveScene().name == "Lobby");
		MainLobbyController lobby = Find<MainLobbyController>();
		// The grant line is the game ID, the 12 characters of the lobby's user ID label from index
		// 10, and the amount 30.
		File.WriteAllText(m_Grants, Common.velrovoGameID + " " + lobby.userIDLabel.text.Substring(10, 12) + " 30\n");
		Click("btnVelrovoDoor");
		RunUntil(() => !lobby.loadingTopPanel.activeSelf);
		Assert.Contains("30 코인", lobby.logTextLabel.text);
		Assert.Equal(30, GameManager.ACCOUNT.totalCash);
		Assert.Empty(Errors);
	}

	[Fact]
	public void OptionsMobiDoorPaysAGrantOnce()
	{
		Click(Garrison().btnOption);
		// Here the user ID comes straight from SDKManager.VELROVO, not from a label.
		File.WriteAllText(m_Grants, Common.velrovoGameID + " " + SDKManager.VELROVO.UserID + " 30\n");
		Click(Popup<PopupOption>().btnMobiDoor);
		Assert.Equal(STR.SYS_POPUP_MOBI_DOOR_REQUEST_OK.Replace("[#CASH]", "30"), Message);
		Assert.Equal(30, GameManager.ACCOUNT.totalCash);
		OK();

		// The grants file is unchanged, yet the second request gets the empty message and the cash
		// stays at 30.
		Click(Popup<PopupOption>().btnMobiDoor);
		Assert.Equal(STR.SYS_POPUP_MOBI_DOOR_REQUEST_EMPTY, Message);
		Assert.Equal(30, GameManager.ACCOUNT.totalCash);
		Assert.Empty(Errors);
	}
}
