/*
 * Runs the game's scripts on a simulated engine. The static constructor registers a builder for
 * each scene name. Main then walks the menu, three level loads, the key, enemy, email and camera
 * checks and the pool scene, and prints what it sees. The shared static opened records the last
 * loaded scene, and Run stops early when it matches. JobTests derives from this class and reuses
 * the same scenes and helpers.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using PathologicalGames;
using Com.LuisPedroFonseca.ProCamera2D;
using SplatterSystem.Platformer;
using DALTELIO;

public class Example : UnityEngine.Object {
	/// <summary>
	/// Name of the most recently loaded scene, set by the sceneLoaded handler below; null until the
	/// first load.
	/// </summary>
	public static string opened;

	/// <summary>
	/// Each component's Awake runs inside the constructor, before the height is set, so Awake sees
	/// y 0; x and z stay 0.
	/// </summary>
	static GameObject Make(string name, float y, params Type[] components) {
		var go = new GameObject(name, components);
		go.transform.position.y = y;
		return go;
	}

	/// <summary>
	/// Steps one frame per deltaTime of simulated time, so with deltaTime at 1/64 s, Run(1) is 64
	/// frames. If until is null and no scene has loaded yet, opened equals until and no frame runs.
	/// </summary>
	public static void Run(float seconds, string until = null) {
		for (float time = 0; time < seconds && opened != until; time += Time.deltaTime) Engine.Frame();
	}

	public static void StartLoading(string scene) {
		Loading.LoadSceneAsync(scene);
		// Waits at most one second for the Loading scene, then runs one more frame so its scripts
		// get Start and a first Update.
		Run(1, "Loading");
		Engine.Frame();
	}

	/// <summary>
	/// Every component on the first T's GameObject receives OnTriggerEnter2D with the other
	/// object's Collider2D.
	/// </summary>
	public static void Contact<T>(Component other) where T : Component =>
		FindObjectOfType<T>().gameObject.SendMessage("OnTriggerEnter2D", other.GetComponent<Collider2D>());

	/// <summary>
	/// Objects made before the roots are cleared belong to no scene and are never found by
	/// FindObjectsOfType. That lets the burst, the Debug text and the three cubes serve as
	/// templates and assets.
	/// </summary>
	static Example() {
		var burst = new GameObject("Burst", typeof(ParticleSystem));
		Resources.assets["Debug"] = new GameObject("Debug", typeof(Text));
		var cubes = new[] { new GameObject("Cube 0").transform, new GameObject("Cube 1").transform, new GameObject("Cube 2").transform };
		Engine.roots.Clear();
		SceneManager.sceneLoaded += (scene, mode) => opened = scene.name;
		Engine.scenes["Menu"] = () => {
			new GameObject("Player", typeof(UserCharacterController), typeof(MainMenuPlayerDancing));
			new GameObject("Quit", typeof(QuitButton));
			new GameObject("Managers", typeof(AdManager), typeof(BrustPoolManager)).GetComponent<BrustPoolManager>().brustParticlePrefab = burst;
		};
		Engine.scenes["Loading"] = () => new GameObject("Loading", typeof(Loading));
		Engine.scenes["Level"] = () => {
			for (int y = 0; y < 2; y++) {
				var player = Make("Player", y, typeof(BoxCollider2D), typeof(SplatterUserCharacterController));
				player.tag = "Player";
				new GameObject("Ink", typeof(ParticleSystem), typeof(GenBrustInkDrop)).transform.parent = player.transform;
			}
			var door = Make("Door", 5, typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(AudioSource), typeof(LockDoor));
			var key = Make("Key", 0, typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(LockKey)).GetComponent<LockKey>();
			(key.OnUnlockDoor = new()).AddListener(door.GetComponent<LockDoor>().UnlockDoor);
			Make("Enemy", 0, typeof(BoxCollider2D), typeof(PetrolEnemy));
			new GameObject("Notice").transform.parent = new GameObject("Email", typeof(Email)).transform;
			new GameObject("Camera", typeof(ProCamera2D), typeof(ProCameraManager));
			Make("Ink At Start", 3, typeof(PlayInkParticleAtLevelStart));
		};
		Engine.scenes["PoolTest"] = () => {
			new GameObject("CubePool", typeof(SpawnPool));
			var test = new GameObject("PoolTest", typeof(PoolTest)).GetComponent<PoolTest>();
			test.ts = cubes;
			test.keycode = KeyCode.Space;
		};
		Engine.scenes["PoolTest 1"] = () => { };
	}

	static void Main() {
		SceneManager.sceneLoaded += (scene, mode) => Console.WriteLine($"{scene.name} opened at {Time.time} s");
		SceneManager.LoadScene("Menu");
		Run(1);
		Console.WriteLine($"Dancer's speed: {FindObjectOfType<UserCharacterController>().velocityY}");
		// The Loading test expects the first load to take about five seconds and later ones far
		// less, so nine seconds covers each.
		for (int load = 0; load < 3; load++) {
			StartLoading("Level");
			Run(9, "Level");
		}
		Engine.Frame();
		ProCameraManager.Singleton.RefreshCameraTargets();
		var players = FindObjectsOfType<SplatterUserCharacterController>();
		// FindObjectsOfType walks the roots in creation order, so players[0] is the player made at
		// y 0 and players[1] the one at y 1.
		Contact<LockKey>(players[0]);
		Contact<PetrolEnemy>(players[1]);
		FindObjectOfType<Email>().ShowEmail();
		Run(2);
		Console.WriteLine($"Camera targets: {FindObjectOfType<ProCamera2D>().CameraTargets.Count}, doors: {FindObjectsOfType<LockDoor>().Length}, enemies: {FindObjectsOfType<PetrolEnemy>().Length}");
		SceneManager.LoadScene("PoolTest");
		// Space counts as pressed for this frame only; the next Frame call clears it.
		Engine.Frame(KeyCode.Space);
		Console.WriteLine($"Spawned {FindObjectOfType<PoolTest>().transform.GetChild(0).gameObject.name}");
		Engine.Frame(KeyCode.N);
		SceneManager.LoadScene("Menu");
		FindObjectOfType<QuitButton>().QuitGame();
	}
}
