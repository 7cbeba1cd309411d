/*
 * Declares a MonoBehaviour whose Start and Update are both empty.
 */
using UnityEngine;
using UnityEngine.UI;

namespace DALTELIO {
	public class Resource : MonoBehaviour 
	{
		 
		
		void Start () 
		{
			
		}
		
		void Update () 
		{
			
		}
	}
}
