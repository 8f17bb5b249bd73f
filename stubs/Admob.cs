// Stand-in for AdMob's Unity plugin (admob), an ad service that can't be had here: one instance
// holds the ads made ready and the banners showing, and says on the console what it shows or takes
// away; a rewarded video plays to its end at once.
using System;
using System.Collections.Generic;

namespace admob
{
	public delegate void AdmobEventHandler (string eventName, string msg);

	public static class AdmobEvent
	{
		public const string onRewarded = "onRewarded";
	}

	public enum AdPosition
	{
		MIDDLE_RIGHT,
		TOP_RIGHT,
		BOTTOM_LEFT,
		BOTTOM_RIGHT
	}

	public class AdSize
	{
		public readonly int width;
		public readonly int height;

		public AdSize (int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class Admob
	{
		static Admob instance;
		readonly List<string> shownBanners = new List<string> ();

		public event AdmobEventHandler rewardedVideoEventHandler;

		/// <summary>
		/// Set by the load calls and cleared by the show calls; a test may clear them to have no
		/// ad ready.
		/// </summary>
		public bool interstitialReady { get; set; }
		public bool rewardedVideoReady { get; set; }

		public IReadOnlyList<string> banners => shownBanners;

		public static Admob Instance ()
		{
			return instance ??= new Admob ();
		}

		/// <summary>
		/// Tests only: a fresh plugin, as when the app starts.
		/// </summary>
		public static void Reset ()
		{
			instance = null;
		}

		public void initAdmob (string bannerId, string interstitialId)
		{
		}

		public void loadInterstitial ()
		{
			interstitialReady = true;
		}

		public bool isInterstitialReady ()
		{
			return interstitialReady;
		}

		public void showInterstitial ()
		{
			interstitialReady = false;
			Console.WriteLine ("AdMob: interstitial shown");
		}

		public void loadRewardedVideo (string unitId)
		{
			rewardedVideoReady = true;
		}

		public bool isRewardedVideoReady ()
		{
			return rewardedVideoReady;
		}

		public void showRewardedVideo ()
		{
			rewardedVideoReady = false;
			Console.WriteLine ("AdMob: rewarded video played to its end");
			rewardedVideoEventHandler?.Invoke (AdmobEvent.onRewarded, "rewarded");
		}

		public void showNativeBannerRelative (AdSize size, AdPosition position, int marginY, string unitId, string name)
		{
			shownBanners.Remove (name);
			shownBanners.Add (name);
			Console.WriteLine ("AdMob: banner '" + name + "' shown");
		}

		public void removeNativeBanner (string name)
		{
			if (shownBanners.Remove (name))
				Console.WriteLine ("AdMob: banner '" + name + "' removed");
		}

		public void removeBanner (string name)
		{
			removeNativeBanner (name);
		}
	}
}
