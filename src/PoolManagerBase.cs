/*
 * After each scene load, deactivates every direct child, except in the Windows or macOS editor,
 * where it returns early. Overrides of Start must call the base to keep the subscription.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace DALTELIO {
	public class PoolManagerBase : MonoBehaviour {
		
		protected virtual void Start () 
		{
			SceneManager.sceneLoaded += OnLoadedScene;
		}

		protected virtual void OnLoadedScene(Scene s, LoadSceneMode m){
			if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor) {
			
				return;
			}
			foreach (Transform t in transform) {
				if (transform != null) {
					t.gameObject.SetActive (false);
				}
			}
		}
	}
}
