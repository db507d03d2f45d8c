// Stand-in of the ad service that the scripts name: it is not rebuilt. Show shows no ad; it
// counts it and says so, for the host and the tests.
using System;

namespace UnityEngine.Advertisements {

	public static class Advertisement {
		public static bool isSupported = true;
		public static int shown;

		public static void Show () {
			shown++;
			Console.WriteLine ("ad shown");
		}
	}
}
