/*
 * An enemy that is destroyed only when a Player-tagged collider enters while more than 0.1 units
 * above it. For example, with the enemy at y 1.0 the player must be above 1.1, and then gets an
 * upward force of 20 and an ink-drop burst.
 */
using UnityEngine;
using SplatterSystem.Platformer;

namespace DALTELIO {
	public class PetrolEnemy : MonoBehaviour 
	{
		void OnTriggerEnter2D(Collider2D c){
			if (c.tag == "Player") {
				print (c.transform.position.y + " " + transform.position.y);
				if (c.transform.position.y > transform.position.y + 0.1f) {
					c.GetComponent <SplatterUserCharacterController>().AddUpForce(20);
					c.transform.GetComponentInChildren <GenBrustInkDrop>().Play ();
					Destroy (gameObject);
				}
			}
		}
			
		// Use this for initialization
		void Start () 
		{
		
		}
		
		// Update is called once per frame
		void Update () 
		{
		
		}
	}
}
