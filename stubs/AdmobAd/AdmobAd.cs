// Stand-in for the ad plugin's AdmobAd class: no ad service is reached. It only records that an
// interstitial ad was asked to load and how often one was shown.
public class AdmobAd
{
	static AdmobAd instance;

	public bool interstitialLoaded;
	public int interstitialShown;

	public static AdmobAd Instance()
	{
		if (instance == null) instance = new AdmobAd();
		return instance;
	}

	public void LoadInterstitialAd(bool show)
	{
		interstitialLoaded = true;
	}

	public void ShowInterstitialAd()
	{
		interstitialShown++;
	}
}
