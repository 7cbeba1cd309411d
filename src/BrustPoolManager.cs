/*
 * Pools burst particles as its own children. SpawnBrustParticle reuses the first inactive child or
 * adds a brustParticlePrefab copy, then moves, activates and plays it. Awake makes this the
 * Singleton, kept across scene loads.
 */
using System.Linq;
using UnityEngine;

namespace DALTELIO {
	public class BrustPoolManager : PoolManagerBase {
		public static BrustPoolManager Singleton;
		public GameObject brustParticlePrefab;

		void Awake() {
			Singleton = this;
			DontDestroyOnLoad(gameObject);
		}

		public void SpawnBrustParticle(Vector3 position) {
			var t = transform.Cast<Transform>().FirstOrDefault(child => !child.gameObject.activeSelf);
			if (t == null) {
				t = Instantiate(brustParticlePrefab).transform;
				t.parent = transform;
			}
			t.position = position;
			t.gameObject.SetActive(true);
			t.GetComponent<ParticleSystem>().Play();
		}
	}
}
