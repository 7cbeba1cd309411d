/*
 * When a Player-tagged collider enters the trigger, it raises OnUnlockDoor, disables its own
 * collider, then fades out over 1.5 seconds and destroys itself.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.Events;
namespace DALTELIO {
	public class LockKey : MonoBehaviour 
	{

		public UnityEvent OnUnlockDoor;
		void OnTriggerEnter2D(Collider2D c){

			if (c.tag == "Player") {
				OnUnlockDoor.Invoke();
				GetComponent <Collider2D>().enabled = false;
				GetComponent <SpriteRenderer>().DOFade(0,1.5f).OnComplete(()=>
					{
                        Destroy(gameObject);
					});
			}

		}
	}
}
