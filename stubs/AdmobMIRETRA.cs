// Stand-in for the AdMob banner bridge plug-in, an ad banner that can't be had here. It prints
// and keeps whether the banner shows.
public static class AdmobMIRETRA
{
	public static bool bannerShown;

	public static void _showBanner ()
	{
		bannerShown = true;
		UnityEngine.Debug.Log ("Banner shown");
	}

	public static void _hideBanner ()
	{
		bannerShown = false;
		UnityEngine.Debug.Log ("Banner hidden");
	}
}
