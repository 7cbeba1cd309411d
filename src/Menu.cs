/*
 * Declares a MonoBehaviour with no fields or methods.
 */
using UnityEngine;

namespace DALTELIO {
	public class Menu : MonoBehaviour {
	}
}
