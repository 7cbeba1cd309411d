/*
 * Wraps one Admob instance, passing it the stored unit ids. The latest Awake becomes the Singleton
 * and is kept across scene loads. The plugin's interstitialClosed is re-raised as
 * OnInterstitialEnd.
 */
using System;
using UnityEngine;
using admob;

namespace DALTELIO {
	public class AdManager : MonoBehaviour {
		public static AdManager Singleton;
		public Admob ad = new();
		public string bannerId, interstitialId, rewardVideoId;
		public event Action OnInterstitialEnd;

		void Awake() {
			Singleton = this;
			DontDestroyOnLoad(gameObject);
			ad.interstitialClosed += () => OnInterstitialEnd?.Invoke();
		}

		public void LoadInterstitial() => ad.loadInterstitial(interstitialId);
		public void LoadRewardVideo() => ad.loadRewardedVideo(rewardVideoId);
		public void ShowBanner() => ad.showBanner(bannerId);
		public void RemoveBanner() => ad.removeBanner();
	}
}
