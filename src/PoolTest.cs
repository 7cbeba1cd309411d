/*
 * Test driver for the pool named "CubePool": Start despawns everything in it, the chosen key
 * spawns a prefab that despawns after three seconds, and N loads another scene.
 */
using UnityEngine;
using PathologicalGames;
using UnityEngine.SceneManagement;

namespace DALTELIO
{
	public class PoolTest : MonoBehaviour {

		public Transform[] ts;
		SpawnPool pool{
			get{
				return PoolManager.Pools["CubePool"];
			}
		}
		public KeyCode keycode;
		void Start () 
		{
			pool.DespawnAll();
			pool.matchPoolScale = true;
		}

		void Update () 
		{
			if (Input.GetKeyDown(keycode)) {
				Spawn ();
			}
			if (Input.GetKeyDown(KeyCode.N)) {
				SceneManager.LoadScene("PoolTest 1");
			}
		}

		void Spawn(){
			// An integer Random.Range excludes its upper bound, so only ts[0] or ts[1] is picked,
			// placed at a random point in the unit cube.
			Transform t = pool.Spawn(ts[Random.Range(0,2)], new Vector3(Random.value,Random.value,Random.value), Quaternion.identity,transform);
			pool.Despawn(t,3);
		}
	}

}
