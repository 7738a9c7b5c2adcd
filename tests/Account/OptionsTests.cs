// Jobs 33-36 (options: settings, language, cloud save, support and the Mobi door check) and coupons.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class OptionsTests : GameTest
{
	PopupOption Options()
	{
		PanelMain main = Garrison();
		Click(main.btnOption);
		PopupOption option = Popup<PopupOption>();
		Assert.True(option.gameObject.activeInHierarchy);
		return option;
	}

	[Fact]
	public void SettingsTogglesAreSavedAndShownAgain()
	{
		PopupOption option = Options();
		Click(option.tgBGM);
		Click(option.tgFX);
		Click(option.tgVibrate);
		Click(option.tgLowMode);
		Click(option.tgController);
		Click(option.tgTutorial);

		Assert.Equal(0f, PlayerPrefs.GetFloat("VOLUME_BGM", -1f));
		Assert.Equal(0f, PlayerPrefs.GetFloat("VOLUME_FX", -1f));
		Assert.Equal(1, PlayerPrefs.GetInt("VIBRATION"));
		Assert.Equal(1, PlayerPrefs.GetInt("LOW_MODE"));
		Assert.Equal(30, Application.targetFrameRate);
		Assert.Equal(1.5f, PlayerPrefs.GetFloat("CONTROLLER_SIZE"));
		Assert.Equal(1, PlayerPrefs.GetInt("BATTLE_TUTORIAL"));

		Click(option.tgPushAlarm);
		Assert.Equal(1, PlayerPrefs.GetInt("PUSH_ALARM"));
		Assert.StartsWith(STR.SYS_POPUP_PUSH_AGREE.Split('[')[0], Message);

		option = Options();
		Assert.True(option.tgBGM.value && option.tgFX.value && option.tgController.value && option.tgTutorial.value);
		Assert.False(option.tgVibrate.value || option.tgLowMode.value || option.tgPushAlarm.value);
		Click(option.tgBGM);
		Assert.Equal(1f, PlayerPrefs.GetFloat("VOLUME_BGM"));
		Assert.Empty(Errors);
	}

	[Fact]
	public void LanguageChangeIsAskedSavedAndReloadsTheTitle()
	{
		PopupOption option = Options();
		UIToggle[] buttons = option.gridLanguage.GetComponentsInChildren<UIToggle>();
		Assert.Equal("Korean", buttons[1].GetComponent<UILabel>().text);
		Assert.True(buttons[0].value);

		Click(buttons[1]);
		Answer(false);
		Assert.True(buttons[0].value);
		Assert.False(buttons[1].value);
		Assert.Equal(SHString.eLocalize.ENG, SHString._Localize);

		Click(buttons[1]);
		Answer(true);
		Assert.Equal((int)SHString.eLocalize.KOR, PlayerPrefs.GetInt("LOCALIZE_STRING"));
		Assert.Equal(GameManager.SCENE_TITLE, SceneManager.GetActiveScene().name);
		Assert.Empty(Errors);
	}

	[Fact]
	public void CloudSaveAndLoadAskForSignInWhichFails()
	{
		PopupOption option = Options();

		Click(option.btnSave);
		Assert.Equal(STR.POPUP_NEED_GOOGLEPLAY_LOGIN, Message);
		Assert.False(Popup<PopupMessageBoxYN>().gameObject.activeInHierarchy);
		OK();
		Assert.Equal(STR.POPUP_LOGIN_FAIL_GPGS, Message);
		OK();

		Click(option.btnLoad);
		Assert.Equal(STR.POPUP_NEED_GOOGLEPLAY_LOGIN, Message);
		OK();
		Assert.Equal(STR.POPUP_LOGIN_FAIL_GPGS, Message);
		Assert.False(SDKManager.GPGS.isLogin);
		Assert.Empty(Errors);
	}

	[Fact]
	public void MobiDoorGrantsTheServersAnswerAndNothingWhenTheServerIsAway()
	{
		PopupOption option = Options();

		Click(option.btnContact);
		Assert.Contains("open url: https://support.example/hc/en-us", Log);

		// No server: the check's error path.
		Click(option.btnMobiDoor);
		RunUntil(() => Message != null);
		Assert.Equal(STR.SYS_POPUP_MOBI_DOOR_REQUEST_EMPTY, Message);
		Assert.Equal(0, GameManager.ACCOUNT.totalCash);
		OK();

		// A server on this machine that has 30 gems for the player.
		TcpListener server = new TcpListener(IPAddress.Loopback, 0);
		server.Start();
		string request = null;
		Thread thread = new Thread(() => { try { request = AnswerOnce(server, "30"); } catch (Exception) { } });
		thread.Start();
		Common.velrovoDoor_URL = "http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port + "/GameReward.aspx";
		try
		{
			Click(option.btnMobiDoor);
			RunUntil(() => Message != null);
		}
		finally
		{
			thread.Join(5000);
			server.Stop();
		}
		Assert.Equal(30, GameManager.ACCOUNT.totalCash);
		Assert.Equal(STR.SYS_POPUP_MOBI_DOOR_REQUEST_OK.Replace("[#CASH]", "30"), Message);
		Assert.StartsWith("POST /GameReward.aspx", request);
		Assert.Contains("idx=" + SDKManager.VELROVO.UserID + "&gameid=" + Common.velrovoGameID, request);
		Assert.Equal(12, SDKManager.VELROVO.UserID.Length);
		Assert.Empty(Errors);
	}

	/// <summary>Serves one HTTP request with the body given; answers the request's text.</summary>
	static string AnswerOnce(TcpListener server, string body)
	{
		using (TcpClient client = server.AcceptTcpClient())
		using (NetworkStream stream = client.GetStream())
		{
			StringBuilder text = new StringBuilder();
			byte[] buffer = new byte[4096];
			while (true)
			{
				int n = stream.Read(buffer, 0, buffer.Length);
				if (n <= 0)
					break;
				text.Append(Encoding.ASCII.GetString(buffer, 0, n));
				string s = text.ToString();
				int head = s.IndexOf("\r\n\r\n");
				if (head < 0)
					continue;
				int length = 0;
				foreach (string line in s.Substring(0, head).Split("\r\n"))
					if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
						length = int.Parse(line.Substring(15).Trim());
				if (s.Length >= head + 4 + length)
					break;
			}
			byte[] reply = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n" + body);
			stream.Write(reply, 0, reply.Length);
			return text.ToString();
		}
	}

	[Fact]
	public void CouponFromTheOptionsPaysOnceAndWrongCodesPayNothing()
	{
		PopupOption option = Options();
		Click(option.btnCoupon);
		PopupEnterCoupon coupon = Popup<PopupEnterCoupon>();
		Assert.True(coupon.gameObject.activeInHierarchy);

		coupon.inText.value = "NOSUCHCODE";
		Click(coupon.btnOK);
		Assert.Equal(STR.SYS_POPUP_COUPON_UNKNOWN, Message);
		OK();
		Assert.Equal(0, GameManager.ACCOUNT.totalCoin);

		coupon.inText.value = " KNIGHTS ";
		Click(coupon.btnOK);
		Assert.Equal(SHString.To("POPUP_COUPON_001"), Message);
		OK();
		Assert.Equal(5000, GameManager.ACCOUNT.totalCoin);
		Assert.Equal(100, GameManager.ACCOUNT.totalCash);

		coupon.inText.value = "KNIGHTS";
		Click(coupon.btnOK);
		Assert.Equal(STR.SYS_POPUP_COUPON_EXPIRE, Message);
		Assert.Equal(5000, GameManager.ACCOUNT.totalCoin);
		Assert.Equal(100, GameManager.ACCOUNT.totalCash);
		Assert.Empty(Errors);
	}
}
