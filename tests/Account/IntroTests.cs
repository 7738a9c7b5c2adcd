// The publisher's start: IntroLoading (consent check, more-games list) → "Lobby" (MainLobbyController).
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class IntroTests : GameTest
{
	[Fact]
	public void IntroPassesConsentOutsideTheEUAndOpensTheLobby()
	{
		Host.Device(null, "kr");
		Load("IntroLoading", 1f);
		Assert.Equal("IntroLoading", SceneManager.GetActiveScene().name);
		Assert.False(Common.isGDPRCountry);
		// A scene load takes effect only at the start of a later frame, so frames must run until
		// the lobby is active.
		RunUntil(() => SceneManager.GetActiveScene().name == "Lobby");
		Assert.Equal("Lobby", SceneManager.GetActiveScene().name);

		MainLobbyController lobby = Find<MainLobbyController>();
		string uuid = EncryptedPlayerPrefs.GetString("userSuppotUUID");
		// A UUID's standard text form has 36 characters, and Substring(24) is its last group of 12
		// hex digits, the only part the label shows.
		Assert.Equal(36, uuid.Length);
		Assert.StartsWith("User ID : " + uuid.Substring(24) + "\n", lobby.userIDLabel.text);
		Assert.False(lobby.gdprButton.gameObject.activeSelf);
		Assert.Equal("False", EncryptedPlayerPrefs.GetString("isFirstPlay"));

		// The support check with no server: nothing was asked, nothing is given.
		Click("btnVelrovoDoor");
		// With no server named, a request to another host ends with a resolve error, and the panel
		// waits until that answer arrives.
		RunUntil(() => !lobby.loadingTopPanel.activeSelf);
		Assert.False(lobby.loadingTopPanel.activeSelf);
		Assert.StartsWith("문의하신 적이 없거나", lobby.logTextLabel.text);
		Assert.Empty(Errors);
	}
}
