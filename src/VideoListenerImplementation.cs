using UnityEngine;

/// <summary>
/// Handed to StartApp in the menu's Start: a StartApp rewarded video watched to its end grants one
/// grenade, as the AdMob and Unity Ads rewards do.
/// </summary>
public class VideoListenerImplementation : StartApp.StartAppWrapper.VideoListener
{
	public void onVideoCompleted ()
	{
		int grenades = PlayerPrefs.GetInt ("grenadeAmmunation");
		grenades ++;
		PlayerPrefs.SetInt ("grenadeAmmunation", grenades);
	}
}
