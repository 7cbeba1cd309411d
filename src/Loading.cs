/*
 * Sends the game to a target scene through an intermediate scene named "Loading": LoadSceneAsync
 * stores the target name in PlayerPrefs, and the Loading component's Start reads it back and loads
 * that scene in the background. If a rewarded video or an interstitial is ready, it is shown and
 * activation is released at once. Otherwise ads are requested, a banner shows, and activation
 * waits for the load and a five-second minimum.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace DALTELIO
{
	public class Loading : MonoBehaviour
	{
		public static string ToSceneName = "ToSceneName";
		public static void LoadSceneAsync(string name)
		{
			SetToSceneName(name);
			SceneManager.LoadSceneAsync("Loading").allowSceneActivation = true;
		}

		public static void SetToSceneName(string name){
			PlayerPrefs.SetString(ToSceneName,name);
		}

		public static string GetToSceneName(){
			return PlayerPrefs.GetString(ToSceneName,"0");
		}

		void Start() {
			string toSceneName = GetToSceneName();
			InitEventHandler();
			StartCoroutine(LoadToSceneAsync(toSceneName));

		}

		void InitEventHandler(){
			AdManager.Singleton.OnInterstitialEnd += OnInterstitialClosed;	
		}

		public void LoadToScene(string toSceneName){
			StartCoroutine(LoadToSceneAsync(toSceneName));
		}

		bool isInterstitialClosed;

		public void OnInterstitialClosed(){
			var prefab = Resources.Load<GameObject>("Debug");
			var go = Instantiate(prefab);
			go.GetComponentInChildren<Text>().text = "Closed Intertitial";
			isInterstitialClosed = true;
		}

		IEnumerator LoadToSceneAsync(string toSceneName){

			AsyncOperation ao = SceneManager.LoadSceneAsync(toSceneName);
			// Activation is held off so the target scene cannot replace this one until a branch
			// below releases it.
			ao.allowSceneActivation = false;

			if (AdManager.Singleton.ad.isRewardedVideoReady()) {
				AdManager.Singleton.ad.showRewardedVideo ();
				ao.allowSceneActivation = true;
			}else if (AdManager.Singleton.ad.isInterstitialReady ()) {
				AdManager.Singleton.ad.showInterstitial ();
				AdManager.Singleton.LoadRewardVideo ();
				ao.allowSceneActivation = true;

			} else {
				AdManager.Singleton.LoadInterstitial ();
				AdManager.Singleton.LoadRewardVideo ();
				AdManager.Singleton.ShowBanner ();
				float wait = 5.0f;
				float elapse = 0.0f;
				while (true) {
					// Progress stops at 0.9 while activation is off, so both conditions must hold:
					// a load that is ready after 2 seconds still waits until elapse exceeds 5.
					if (ao.progress >= 0.9f && elapse > wait) {
						break;
					}
					elapse += Time.deltaTime;
					yield return null;
				}
				AdManager.Singleton.RemoveBanner();
				ao.allowSceneActivation = true;
			}

		}
	}
}
