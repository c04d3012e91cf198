/*
 * Checks what DATA reads and writes at launch: default settings in PlayerPrefs, the ad
 * configuration fetched over HTTP, screenshots and the ad calls printed to the console. AdConfig
 * serves a fixed HTTP reply on a loopback port through the default proxy and runs frames until a
 * condition holds.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using Xunit;

public class SettingsTests : Host {
	[Fact]
	public void FirstLaunchWritesTheDefaultsAndLaterLaunchesReadTheStoredValues () {
		// On first launch all five settings are written with their defaults, and firstRun is set.
		Printed(() => {
			Scenes.First();
			Engine.Frame(0.02f);
		});
		Assert.Equal(new[] { 1, 3, 2, 1, 1 }, new[] { PlayerPrefs.GetInt("lastLVL"), PlayerPrefs.GetInt("optSteerMode"), PlayerPrefs.GetInt("optSteerSensitivity"), PlayerPrefs.GetInt("optSteerPos"), PlayerPrefs.GetInt("optMusic") });
		Assert.True(DATA.firstRun);
		
		// On the next launch the stored values win, and lastLVL is left as stored.
		Engine.Reset();
		PlayerPrefs.SetInt("lastLVL", 5);
		PlayerPrefs.SetInt("optSteerMode", 1);
		PlayerPrefs.SetInt("optSteerSensitivity", 3);
		PlayerPrefs.SetInt("optSteerPos", 2);
		PlayerPrefs.SetInt("optMusic", 2);
		new GameObject("DATA").AddComponent<DATA>();
		Engine.Frame(0.02f);
		Assert.Equal(new[] { 1, 3, 2, 2 }, new[] { DATA.optSteerMode, DATA.optSteerSensitivity, DATA.optSteerPos, DATA.optMusic });
		Assert.False(DATA.firstRun);
		Assert.Equal(5, PlayerPrefs.GetInt("lastLVL"));
	}

	/// <summary>
	/// Plays the ad-config server on 127.0.0.1 behind the HTTP proxy setting, and runs frames until
	/// DATA has the reply (at most 10 s); gives the URL asked for.
	/// </summary>
	static string AdConfig (string reply, Func<bool> done) {
		// Port 0 lets the system pick a free port, which is read back from LocalEndpoint for the
		// proxy address.
		TcpListener server = new TcpListener(IPAddress.Loopback, 0);
		server.Start();
		IWebProxy proxy = HttpClient.DefaultProxy;
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port);
		string url = null;
		// Every request is answered: one still pending from an earlier test may come here too.
		Thread serve = new Thread(() => {
			try {
				while (true)
					using (TcpClient client = server.AcceptTcpClient()) {
						StreamReader request = new StreamReader(client.GetStream());
						string line = request.ReadLine();
						// Header lines are skipped up to the blank line that ends them; the body
						// is not read.
						while (!string.IsNullOrEmpty(request.ReadLine())) {
						}
						byte[] response = System.Text.Encoding.ASCII.GetBytes(reply);
						client.GetStream().Write(response, 0, response.Length);
						// The request line is kept only after the reply has been written, so the
						// frame loop waits for both.
						url = line;
					}
			} catch (Exception) {
			}
		});
		serve.Start();
		try {
			new GameObject("DATA").AddComponent<DATA>();
			// At most 1000 frames with a 10 ms sleep each, which gives the fetch at least 10 s of
			// wall time.
			for (int i = 0; i < 1000 && !(url != null && done()); i++) {
				Engine.Frame(0.02f);
				Thread.Sleep(10);
			}
			return url;
		} finally {
			// Stopping the listener makes the blocked AcceptTcpClient throw, and the catch ends
			// the serving thread. The old proxy is restored first.
			HttpClient.DefaultProxy = proxy;
			server.Stop();
		}
	}

	[Fact]
	public void AdConfigReplySetsTheAdVariantAndShareAndAnErrorLeavesThem () {
		DATA.adVar = null;
		// The reply body's two comma-separated fields set adVar and adPct.
		AdConfig("HTTP/1.1 200 OK\r\nContent-Length: 9\r\n\r\nheyzap,40", () => DATA.adVar == "heyzap");
		Assert.Equal(40, DATA.adPct);
		Engine.Reset();
		int frames = 0;
		// An error reply runs 51 more frames after the request arrives, and both values from the
		// earlier reply stay.
		Assert.Contains("ads-config.example/DRT1.txt", AdConfig("HTTP/1.1 500 Internal Server Error\r\nContent-Length: 0\r\n\r\n", () => ++frames > 50));
		Assert.Equal("heyzap", DATA.adVar);
		Assert.Equal(40, DATA.adPct);
	}

	[Fact]
	public void ScreenshotsAreNumberedFromZero () {
		DATA data = new GameObject("DATA").AddComponent<DATA>();
		data.screenShot();
		data.screenShot();
		Assert.True(File.Exists("Screenshot0.png") && File.Exists("Screenshot1.png"));
		File.Delete("Screenshot0.png");
		File.Delete("Screenshot1.png");
	}

	[Fact]
	public void AdSdksStartWithTheInspectorValuesAndAFinishMayShowAnInterstitialLater () {
		Assert.Equal(new[] { "HeyzapAds.start(0)", "DirectTapPluginAndroid.Starter(DT-APP-CODE).SetIconPosition('top').Start()", "ExchangerPluginAndroid.Start(EX-APP-CODE, 3, True)" }, Printed(() => {
			Scenes.First();
			Engine.Frame(0.02f);
		}).Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
		Engine.Reset();
		Assert.Contains("DirectTapPluginAndroid.Icon.Dismiss()", Printed(() => Go()));
		foreach (int seed in new[] { 0, 2 }) {
			UnityEngine.Random.seed = seed;
			Scenes.Trigger("finish", "OnTriggerEnter");
			// Run(0.58f) is 29 frames with nothing printed. The interstitial comes in the next two
			// frames, and the random seed chooses its kind.
			Assert.Empty(Printed(() => Run(0.58f)));
			Assert.Equal(seed == 0 ? "ExchangerPluginAndroid.ShowFullScreen(False, False)" : "HZInterstitialAd.show(\"\")", Printed(() => Run(0.04f)).Trim());
		}
	}
}
