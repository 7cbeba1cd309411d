/*
 * Play starts the ParticleSystem on this component's own GameObject.
 */
using UnityEngine;

namespace DALTELIO {
	public class GenBrustInkDrop : MonoBehaviour {
		public void Play() {
			GetComponent<ParticleSystem>().Play();
		}
	}
}
