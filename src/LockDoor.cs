/*
 * Opens the door once: UnlockDoor removes its collider so it stops blocking, plays its sound and a
 * burst particle, fades the sprite over one second, then destroys the object.
 */
using UnityEngine;
using DG.Tweening;

namespace DALTELIO 
{
	public class LockDoor : MonoBehaviour 
	{
		AudioSource audioSource;
		ParticleSystem particleSystem;

		// Use this for initialization
		void Start () 
		{
			audioSource = GetComponentInChildren <AudioSource>();
			audioSource.playOnAwake = false;
		}

		public void UnlockDoor()
		{
			Destroy(GetComponent <BoxCollider2D>());
			audioSource.Play ();
			BrustPoolManager.Singleton.SpawnBrustParticle(transform.position);
			GetComponent <SpriteRenderer>().DOFade(0,1).OnComplete(()=>
				{   
                    Destroy(gameObject);
				});
		}
	}

}
