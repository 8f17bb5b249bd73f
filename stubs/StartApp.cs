// Stand-in for the StartApp SDK's Unity wrapper, an ad service that can't be had here: it holds the
// ad loaded last, and shows it on the console; a rewarded video plays to its end at once.
using System;

namespace StartApp
{
	public static class StartAppWrapper
	{
		public enum AdMode
		{
			AUTOMATIC,
			REWARDED_VIDEO
		}

		public interface VideoListener
		{
			void onVideoCompleted ();
		}

		static AdMode? loaded;
		static VideoListener videoListener;

		public static void init ()
		{
		}

		/// <summary>
		/// Loads an interstitial.
		/// </summary>
		public static void loadAd ()
		{
			loadAd (AdMode.AUTOMATIC);
		}

		public static void loadAd (AdMode mode)
		{
			loaded = mode;
		}

		public static void showAd ()
		{
			if (loaded == null) {
				Console.WriteLine ("StartApp: no ad loaded");
				return;
			}
			AdMode shown = loaded.Value;
			loaded = null;
			if (shown == AdMode.REWARDED_VIDEO) {
				Console.WriteLine ("StartApp: rewarded video played to its end");
				videoListener?.onVideoCompleted ();
			} else {
				Console.WriteLine ("StartApp: interstitial shown");
			}
		}

		public static void showSplash ()
		{
			Console.WriteLine ("StartApp: splash shown");
		}

		public static void setVideoListener (VideoListener listener)
		{
			videoListener = listener;
		}
	}
}
