/*
 * Exposes the ProCamera2D on this object through a static Singleton set in Awake, so other code
 * can add or remove camera targets by transform. RefreshCameraTargets rebuilds the list from every
 * UserCharacterController in the scene.
 */
using UnityEngine;
using Com.LuisPedroFonseca.ProCamera2D;
using SplatterSystem.Platformer;

namespace DALTELIO
{
	public class ProCameraManager : MonoBehaviour 
	{
		
		public static ProCameraManager Singleton;
		ProCamera2D pc;

		void Awake () 
		{
			Singleton = this;
			pc = GetComponent <ProCamera2D>();
		}

		public void AddCameraTarget(Transform targetTran){
			
			CameraTarget ct = new CameraTarget();
			ct.TargetTransform = targetTran;
			pc.CameraTargets.Add (ct);//gc
		}

		public void ClearCameraTarget(Transform targetTran){
			// Removes every entry for that transform, including duplicates.
			pc.CameraTargets.RemoveAll(ct => ct.TargetTransform == targetTran);
		}

		public void RefreshCameraTargets(){
			pc.CameraTargets.Clear();//gc
			UserCharacterController[] players = FindObjectsOfType <UserCharacterController>();
			foreach(var p in players){
				AddCameraTarget(p.transform);
			}
		}
	}

}
