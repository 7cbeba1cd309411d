/*
 * xUnit tests that inherit Example's scenes, helpers and static state. Open empties the roots and
 * pending coroutines and loads Menu so the kept manager singletons exist. It then loads the wanted
 * scene and steps one frame so Start runs. Each test then drives simulated time with Run,
 * Engine.Frame and Contact and checks the outcome.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Com.LuisPedroFonseca.ProCamera2D;
using SplatterSystem.Platformer;
using DALTELIO;
using Xunit;

public class JobTests : Example {
	static void Open(string scene) {
		Engine.roots.Clear();
		Engine.wakes.Clear();
		SceneManager.LoadScene("Menu");
		SceneManager.LoadScene(scene);
		Engine.Frame();
	}

	[Fact]
	public void Loading() {
		Open("Menu");
		var ad = AdManager.Singleton.ad;
		StartLoading("Level");
		Assert.True(ad.bannerShown && ad.isInterstitialReady() && ad.isRewardedVideoReady());
		// The first load is expected to finish between 4.9 and 5.1 simulated seconds after it
		// starts.
		Run(4.9f);
		Assert.Equal("Loading", opened);
		Run(0.2f);
		Assert.Equal("Level", opened);
		Assert.False(ad.bannerShown);
		// Later loads are expected to open Level within 0.1 s and to leave no rewarded video
		// ready.
		StartLoading("Level");
		Assert.False(ad.isRewardedVideoReady());
		Run(0.1f);
		Assert.Equal("Level", opened);
		StartLoading("Level");
		Assert.Equal("Closed Intertitial", FindObjectOfType<UnityEngine.UI.Text>().text);
		Run(1, "Level");
		Assert.Equal("Level", opened);
	}

	[Fact]
	public void KeyAndDoor() {
		Open("Level");
		var door = FindObjectOfType<LockDoor>();
		Contact<LockKey>(FindObjectOfType<PetrolEnemy>());
		Assert.NotNull(door.GetComponent<BoxCollider2D>());
		Contact<LockKey>(FindObjectOfType<UserCharacterController>());
		Assert.Null(door.GetComponent<BoxCollider2D>());
		Assert.True(door.GetComponent<AudioSource>().isPlaying);
		// Within 1.6 s the unlocked door is expected to be gone.
		Run(1.6f);
		Assert.Empty(FindObjectsOfType<LockDoor>());
	}

	[Fact]
	public void Stomp() {
		Open("Level");
		var players = FindObjectsOfType<SplatterUserCharacterController>();
		// Only players[1], made at y 1 above the enemy at y 0, is expected to remove the enemy and
		// reach a velocityY of 20.
		Contact<PetrolEnemy>(players[0]);
		Assert.NotEmpty(FindObjectsOfType<PetrolEnemy>());
		Contact<PetrolEnemy>(players[1]);
		Assert.Equal(20, players[1].velocityY);
		Assert.True(players[1].GetComponentInChildren<ParticleSystem>().isPlaying);
		Assert.Empty(FindObjectsOfType<PetrolEnemy>());
	}

	[Fact]
	public void EmailNotice() {
		Open("Level");
		var notice = FindObjectOfType<Email>().transform.GetChild(0);
		// The notice is expected at y -20 at first, at 20 by 1.1 s after ShowEmail, and at -10
		// after a further 5.6 s.
		Run(0.1f);
		Assert.Equal(-20, notice.position.y);
		FindObjectOfType<Email>().ShowEmail();
		Run(1.1f);
		Assert.Equal(20, notice.position.y);
		Run(5.6f);
		Assert.Equal(-10, notice.position.y);
	}

	[Fact]
	public void MenuDance() {
		Open("Menu");
		Run(0.5f);
		Assert.Equal(20, FindObjectOfType<UserCharacterController>().velocityY);
	}

	[Fact]
	public void InkBursts() {
		Open("Level");
		Run(0.3f);
		var burst = BrustPoolManager.Singleton.GetComponentInChildren<ParticleSystem>().transform;
		Assert.Equal(FindObjectOfType<PlayInkParticleAtLevelStart>().transform.position, burst.position);
		// The burst child survives scene loads along with its kept manager. Loading PoolTest 1 is
		// expected to leave it active on WindowsEditor and deactivate it on LinuxPlayer.
		Application.platform = RuntimePlatform.WindowsEditor;
		SceneManager.LoadScene("PoolTest 1");
		Assert.True(burst.gameObject.activeSelf);
		Application.platform = RuntimePlatform.LinuxPlayer;
		SceneManager.LoadScene("PoolTest 1");
		Assert.False(burst.gameObject.activeSelf);
	}

	[Fact]
	public void PoolTest() {
		Open("PoolTest");
		var test = FindObjectOfType<DALTELIO.PoolTest>();
		// The spawned cube's name is expected to differ from the third cube's, and the cube to be
		// inactive within 3.1 s.
		Engine.Frame(KeyCode.Space);
		var cube = test.transform.GetChild(0).gameObject;
		Assert.NotEqual(test.ts[2].gameObject.name, cube.name);
		Run(3.1f);
		Assert.False(cube.activeSelf);
		Engine.Frame(KeyCode.N);
		Assert.Equal("PoolTest 1", opened);
	}

	[Fact]
	public void CameraTargets() {
		Open("Level");
		var camera = ProCameraManager.Singleton;
		var players = FindObjectsOfType<UserCharacterController>();
		camera.RefreshCameraTargets();
		// Refreshing twice is expected to leave two targets, one per player, with no duplicates.
		camera.RefreshCameraTargets();
		var targets = FindObjectOfType<ProCamera2D>().CameraTargets;
		Assert.Equal(2, targets.Count);
		camera.ClearCameraTarget(players[0].transform);
		Assert.Equal(players[1].transform, Assert.Single(targets).TargetTransform);
	}

	[Fact]
	public void Quit() {
		Open("Menu");
		FindObjectOfType<QuitButton>().QuitGame();
		Assert.True(Application.quit);
	}
}
