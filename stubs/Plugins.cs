// Stand-ins for DOTween, PoolManager, ProCamera2D, Splatter System, NGUI and AdMob (no ads fetched).
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UIButton { }

namespace DG.Tweening
{
	public enum Ease { Linear }
	public class Tween {
		float delay;
		Action complete;
		internal Tween(Func<float> get, Action<float> set, float endValue, float duration) {
			IEnumerator Play() {
				yield return new WaitForSeconds(delay);
				float startValue = get();
				for (float time = Time.deltaTime; time < duration; time += Time.deltaTime) {
					set(startValue + (endValue - startValue) * time / duration);
					yield return null;
				}
				set(endValue);
				complete?.Invoke();
			}
			Engine.wakes[Play()] = 0;
		}
		/// <summary>
		/// The ease is ignored, so every tween here changes linearly per frame; DOTween applies the
		/// chosen ease curve.
		/// </summary>
		public Tween SetEase(Ease ease) => this;
		public Tween SetDelay(float delay) { this.delay = delay; return this; }
		public Tween OnComplete(Action action) { complete = action; return this; }
	}
	public static class DOVirtual {
		public static Tween DOMoveY(this Transform target, float endValue, float duration) => new(() => target.position.y, y => target.position.y = y, endValue, duration);
		public static Tween DOFade(this SpriteRenderer target, float endValue, float duration) => new(() => target.color.a, a => target.color.a = a, endValue, duration);
		public static Tween DelayedCall(float delay, Action callback) => new Tween(() => 0, value => { }, 0, 0).SetDelay(delay).OnComplete(callback);
	}
}

namespace PathologicalGames
{
	public static class PoolManager { public static Dictionary<string, SpawnPool> Pools = new(); }
	public class SpawnPool : MonoBehaviour {
		public bool matchPoolScale;
		List<Transform> instances = new();
		void Awake() => PoolManager.Pools[gameObject.name] = this;
		/// <summary>
		/// Rotation is ignored here, while PoolManager's Spawn also sets it.
		/// </summary>
		public Transform Spawn(Transform prefab, Vector3 position, Quaternion rotation, Transform parent) {
			var instance = instances.Find(t => t.gameObject.name == prefab.gameObject.name && !t.gameObject.activeSelf);
			if (instance == null) instances.Add(instance = Instantiate(prefab));
			instance.position = position;
			instance.parent = parent;
			instance.gameObject.SetActive(true);
			return instance;
		}
		public void Despawn(Transform instance, float seconds) => DG.Tweening.DOVirtual.DelayedCall(seconds, () => instance.gameObject.SetActive(false));
		public void DespawnAll() => instances.ForEach(t => t.gameObject.SetActive(false));
	}
}

namespace Com.LuisPedroFonseca.ProCamera2D
{
	public class ProCamera2D : MonoBehaviour { public List<CameraTarget> CameraTargets = new(); }
	public class CameraTarget { public Transform TargetTransform; }
}

namespace SplatterSystem.Platformer
{
	public class UserCharacterController : MonoBehaviour {
		public float velocityY;
		public void Jump() => velocityY += 10;
	}
	public class SplatterUserCharacterController : UserCharacterController {
		public void AddUpForce(float force) => velocityY += force;
	}
}

namespace admob
{
	public class Admob {
		bool interstitialReady, rewardedVideoReady;
		public bool bannerShown;
		public event Action interstitialClosed;
		public void loadInterstitial(string unitId) => interstitialReady = true;
		public void loadRewardedVideo(string unitId) => rewardedVideoReady = true;
		public bool isInterstitialReady() => interstitialReady;
		public bool isRewardedVideoReady() => rewardedVideoReady;
		public void showRewardedVideo() { Console.WriteLine("Rewarded video shown"); rewardedVideoReady = false; }
		public void showInterstitial() { Console.WriteLine("Interstitial shown"); interstitialReady = false; interstitialClosed?.Invoke(); }
		public void showBanner(string unitId) { Console.WriteLine("Banner shown"); bannerShown = true; }
		public void removeBanner() => bannerShown = false;
	}
}
