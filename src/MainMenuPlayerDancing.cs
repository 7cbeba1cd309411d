/*
 * Makes the first UserCharacterController found at Start jump every half second for as long as the
 * coroutine runs, reusing one wait object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SplatterSystem.Platformer;

namespace DALTELIO
{
	public class MainMenuPlayerDancing : MonoBehaviour 
	{
		void Start () 
		{
			StartCoroutine(Dancing());

		}

		IEnumerator Dancing()
		{ 
			UserCharacterController player = FindObjectOfType <UserCharacterController>();
			WaitForSeconds wait1 = new WaitForSeconds(0.5f);
			while(true)
			{
				player.Jump();
				yield return wait1;
			}
		}
	}
}
