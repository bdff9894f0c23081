/*
 * Tests the game's Android bridge and its HTTP requests: one test reads the calls that
 * Android.Activity records, and the others run the game's request coroutines against the
 * GameServer that Server starts, until each one calls back HideYDPanel. Server has to run before
 * Run, because it points HttpClient at the server's port.
 */
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using Xunit;

public class BridgeTests
{
	[Fact]
	public void AndroidCallsReachTheActivityAndPayRetDeliversOnce()
	{
		Play.Start();
		Assert.False(U3dCallAndroid.CheckPackageName());
		GameObject hud = Play.Hud.gameObject;
		Play.Hud.ydPanel.SetActive(true);
		U3dCallAndroid.openPay("m4_silver", hud, "HideYDPanel");
		// The first payRet hides the panel through the callback given to openPay; the second
		// leaves it shown, so the callback is expected only once.
		U3dCallAndroid.payRet();
		Assert.False(Play.Hud.ydPanel.activeSelf);
		Play.Hud.ydPanel.SetActive(true);
		U3dCallAndroid.payRet();
		Assert.True(Play.Hud.ydPanel.activeSelf);
		U3dCallAndroid.resetCoinsTmp();
		U3dCallAndroid.FeedBack();
		U3dCallAndroid.Exit();
		Assert.Equal(new[] { "openPay m4_silver", "resetCoinsTmp", "FeedBack", "OpenExitDialog" }, Android.Activity.calls);
	}

	private static int FreePort()
	{
		// Port 0 lets the system pick a free port; the listener stops at once so the server can
		// bind that port.
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		return port;
	}

	// Starts the server stand-in and points the game's HTTP at it, as http_proxy does.
	private static Microsoft.AspNetCore.Builder.WebApplication Server()
	{
		string codes = Path.GetTempFileName();
		File.WriteAllText(codes, "CODE-1 7\n");
		int port = FreePort();
		// The WWW class makes a new HttpClient for each request, and each one takes this static
		// DefaultProxy, so every game URL reaches the server.
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + port);
		return GameServer.Start(port, codes);
	}

	// Runs the call as the game's coroutine until it calls back PlayUI.HideYDPanel.
	private static void Run(System.Collections.IEnumerator call)
	{
		Play.Hud.ydPanel.SetActive(true);
		Play.Player.playerManager.StartCoroutine(call);
		// This allows up to 1000 frames of 0.02 s, with 5 ms sleeps that give the request's
		// background task real time to finish; the loop ends as soon as HideYDPanel has hidden the
		// panel.
		for (int i = 0; i < 1000 && Play.Hud.ydPanel.activeSelf; i++)
		{
			Scene.Frame(0.02f);
			Thread.Sleep(5);
		}
		Assert.False(Play.Hud.ydPanel.activeSelf);
	}

	[Fact]
	public void LoginSavesTheSessionAndProfile()
	{
		Play.Start();
		GameObject hud = Play.Hud.gameObject;
		using (Server())
		{
			// session is static, so it is cleared to keep an earlier login from satisfying this
			// test.
			GameManagerInterface.session = null;
			Run(GameR.gameManagerInterface.loginByDevNo(1, "", 1, 3, "", hud, "HideYDPanel"));
			Assert.Null(GameManagerInterface.session);
			Assert.NotEqual(0, GameManagerInterface.ret);

			Run(GameR.gameManagerInterface.loginByDevNo(1, "dev-1", 1, 3, "", hud, "HideYDPanel"));
			string first = GameManagerInterface.session;
			Assert.NotNull(first);
			Assert.Equal(new object[] { "1", "player1", 3, false }, new object[] { Play.Player.pid, Play.Player.name, Play.Player.head, Play.Player.data });
			// The same device logs in again with other arguments and is expected to get a new
			// session but the same player id.
			Run(GameR.gameManagerInterface.loginByDevNo(1, "dev-1", 0, 3, "neo", hud, "HideYDPanel"));
			Assert.NotEqual(first, GameManagerInterface.session);
			Assert.Equal("1", Play.Player.pid);
			Play.Restart();
			Assert.True(new PlayerR().data);
		}
	}

	[Fact]
	public void RedeemingACodeGivesItsGoodOnce()
	{
		Play.Start();
		GameObject hud = Play.Hud.gameObject;
		using (Server())
		{
			Run(GameR.gameManagerInterface.exchangeGood("CODE-1", 1, hud, "HideYDPanel"));
			Assert.Equal("7", GameManagerInterface.good_id);
			Run(GameR.gameManagerInterface.exchangeGood("CODE-1", 1, hud, "HideYDPanel"));
			Assert.Null(GameManagerInterface.good_id);
			Assert.NotEqual(0, GameManagerInterface.ret);
		}
		// After the server is disposed, the same request is expected to fail, leave no good and
		// set a message.
		Run(GameR.gameManagerInterface.exchangeGood("CODE-1", 1, hud, "HideYDPanel"));
		Assert.Null(GameManagerInterface.good_id);
		Assert.NotNull(Play.Message);
	}
}
