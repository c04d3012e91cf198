// Stand-in for the exchanger ad SDK, not the SDK: each call prints one line naming it and its arguments.
using System;

public static class ExchangerPluginAndroid {
	public static void Start (string applicationCode, int orientation, bool testMode) {
		Console.WriteLine("ExchangerPluginAndroid.Start(" + applicationCode + ", " + orientation + ", " + testMode + ")");
	}

	public static void ShowFullScreen (bool first, bool second) {
		Console.WriteLine("ExchangerPluginAndroid.ShowFullScreen(" + first + ", " + second + ")");
	}
}
