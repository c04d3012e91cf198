// Stand-in for the tournament service's SDK, not the SDK: there is no server; a launch prints the
// match result it is handed.
using System;
using System.Collections.Generic;

public class PropellerSDKListener {
}

public static class PropellerSDK {
	public static void LaunchWithMatchResult (Dictionary<string, object> matchResult, PropellerSDKListener listener) {
		Console.WriteLine("PropellerSDK.LaunchWithMatchResult(" + string.Join(", ", matchResult) + ")");
	}
}
