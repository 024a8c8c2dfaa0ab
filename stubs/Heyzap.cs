// Stand-in for the Heyzap ads SDK: no network; fetch makes one ad available and show uses it up.
public static class HeyzapAds
{
	public const int FLAG_NO_OPTIONS = 0;
	public static string publisherId;

	public static void start(string publisherId, int flags) { HeyzapAds.publisherId = publisherId; }
}

/// <summary>One kind of ad; each kind keeps its own counts.</summary>
public abstract class HZAdKind<TKind>
{
	public static bool available;
	public static int timesShown;

	public static void fetch() { available = true; }
	public static bool isAvailable() { return available; }

	/// <summary>Shows an available ad and uses it up; with none, shows nothing.</summary>
	public static void show()
	{
		if (!available) return;
		available = false;
		timesShown++;
	}
}

public class HZInterstitialAd : HZAdKind<HZInterstitialAd> { }
public class HZIncentivizedAd : HZAdKind<HZIncentivizedAd> { }
public class HZVideoAd : HZAdKind<HZVideoAd> { }
