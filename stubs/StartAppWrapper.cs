// Stand-in for the StartApp ad plug-in: loadAd loads one ad, which a back press shows (an `ad:` line).
using System;

namespace StartApp
{
	public static class StartAppWrapper
	{
		static bool loaded;

		public static void loadAd() { loaded = true; }

		// False when no ad is loaded: the caller then quits.
		public static bool onBackPressed(string gameObjectName)
		{
			if (!loaded)
				return false;
			loaded = false;
			Console.WriteLine("ad: StartApp ad on back press");
			return true;
		}
	}
}
