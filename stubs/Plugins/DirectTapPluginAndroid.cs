// Stand-in for the DirectTap ad SDK, not the SDK: each call prints one line naming it and its arguments.
using System;

public static class DirectTapPluginAndroid {
	public class Starter {
		readonly string applicationCode;
		string iconPosition;

		public Starter (string applicationCode) {
			this.applicationCode = applicationCode;
		}

		public Starter SetIconPosition (string position) {
			iconPosition = position;
			return this;
		}

		public void Start () {
			Console.WriteLine("DirectTapPluginAndroid.Starter(" + applicationCode + ").SetIconPosition(" + iconPosition + ").Start()");
		}
	}

	public static class Icon {
		public static void Dismiss () {
			Console.WriteLine("DirectTapPluginAndroid.Icon.Dismiss()");
		}
	}
}
