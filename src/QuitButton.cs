/*
 * Logs "Quit" then calls Application.Quit, which is ignored in editor play mode.
 */
using UnityEngine;

namespace DALTELIO {
	public class QuitButton : MonoBehaviour 
	{
		public void QuitGame(){
			print("Quit");
			Application.Quit();
		}
	}
}
