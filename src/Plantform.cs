/*
 * Declares a MonoBehaviour named Plantform with no members.
 */
using UnityEngine;

namespace DALTELIO {
	public class Plantform : MonoBehaviour 
	{
	}
}
