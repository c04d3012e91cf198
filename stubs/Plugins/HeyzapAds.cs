// Stand-in for the Heyzap ad SDK, not the SDK: each call prints one line naming it and its arguments.
using System;

public static class HeyzapAds {
	public const int FLAG_NO_OPTIONS = 0;

	public static void start (int flags) {
		Console.WriteLine("HeyzapAds.start(" + flags + ")");
	}
}

public static class HZInterstitialAd {
	public static void show (string tag) {
		Console.WriteLine("HZInterstitialAd.show(\"" + tag + "\")");
	}
}
