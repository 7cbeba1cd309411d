/*
 * Component with one UIButton field and a Start that does nothing.
 */
using UnityEngine;

namespace DALTELIO
{
	public class NGUITEST : MonoBehaviour 
	{
		UIButton b;
		void Start () 
		{
			
		}
		
	}
}
