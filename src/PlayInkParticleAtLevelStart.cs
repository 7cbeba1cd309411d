/*
 * Spawns one burst particle at this object's position 0.2 seconds after Start.
 */
using UnityEngine;
using DG.Tweening;

namespace DALTELIO {
	public class PlayInkParticleAtLevelStart : MonoBehaviour 
	{
		void Start () 
		{
			DOVirtual.DelayedCall(0.2f,()=>
				{
					BrustPoolManager.Singleton.SpawnBrustParticle(transform.position);
				});
		}
	}
}
