// Stand-in for the game's ad services (not an ad service): each call prints `ad NAME` and shows
// nothing.
using System;

public class adsManager
{
	public static adsManager Instance { get; } = new adsManager();

	public void intializeAllAds()
	{
		Console.WriteLine("ad intializeAllAds");
	}

	public void visibleAdmob()
	{
		Console.WriteLine("ad visibleAdmob");
	}

	public void showAdmobIntertitial()
	{
		Console.WriteLine("ad showAdmobIntertitial");
	}

	public void showAdColony()
	{
		Console.WriteLine("ad showAdColony");
	}

	public void showAppLovin()
	{
		Console.WriteLine("ad showAppLovin");
	}
}
