// Stand-in for the game's ad service: no ad network can be reached here, so each ad asked for is one `ad:` line.
using System;

public class AdsManager
{
	public static AdsManager Instance = new AdsManager();

	public void ShowBannerAtTop() { Console.WriteLine("ad: banner at top"); }
	public void ShowInterstitial() { Console.WriteLine("ad: interstitial"); }
	public void ShowUnityAdd() { Console.WriteLine("ad: unity ad"); }
}
