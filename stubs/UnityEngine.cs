// Stand-in for the Unity engine: objects, scenes and frames, which the example runs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object {
		public string name;
		/// <summary>
		/// Removal is immediate here, whereas Unity delays destruction until after the current
		/// Update loop.
		/// </summary>
		public static void Destroy(Object obj) {
			if (obj is GameObject go) go.transform.Siblings.Remove(go.transform);
			else ((Component)obj).gameObject.components.Remove((Component)obj);
		}
		/// <summary>
		/// Only component types are copied here, with default field values and no children. Unity's
		/// Instantiate also copies field values and the child hierarchy.
		/// </summary>
		public static T Instantiate<T>(T original) where T : Object {
			var source = (original as Transform)?.gameObject ?? original as GameObject;
			var copy = new GameObject(source.name, source.components.Skip(1).Select(c => c.GetType()).ToArray());
			return (T)(original is Transform ? copy.transform : (Object)copy);
		}
		public static T FindObjectOfType<T>() => FindObjectsOfType<T>().FirstOrDefault();
		public static T[] FindObjectsOfType<T>() => Engine.roots.SelectMany(t => t.gameObject.GetComponentsInChildren<T>()).ToArray();
		public static void DontDestroyOnLoad(GameObject target) => target.kept = true;
	}

	public class GameObject : Object {
		public string tag;
		public bool activeSelf = true;
		internal bool kept;
		internal List<Component> components = new();
		public Transform transform => (Transform)components[0];
		public GameObject(string name, params Type[] components) {
			this.name = name;
			Engine.roots.Add((Transform)AddComponent(typeof(Transform)));
			foreach (var type in components) AddComponent(type);
		}
		public void SetActive(bool value) => activeSelf = value;
		public Component AddComponent(Type type) {
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			component.Call("Awake");
			return component;
		}
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();
		public T[] GetComponentsInChildren<T>() => activeSelf ? components.OfType<T>().Concat(transform.children.SelectMany(t => t.gameObject.GetComponentsInChildren<T>())).ToArray() : [];
		public void SendMessage(string methodName, object value) => components.ForEach(c => c.Call(methodName, value));
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
		/// <summary>
		/// Only non-public instance methods are found here, so a public Awake, Start or Update is
		/// never called. Unity calls these messages whatever their access.
		/// </summary>
		internal void Call(string method, params object[] args) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, args);
	}

	public class Transform : Component, IEnumerable {
		/// <summary>
		/// A plain field here, so position.y can be assigned directly; Unity's position is a
		/// property, where that assignment does not compile.
		/// </summary>
		public Vector3 position;
		internal List<Transform> children = new();
		public Transform parent { get; set { Siblings.Remove(this); field = value; Siblings.Add(this); } }
		internal List<Transform> Siblings => parent?.children ?? Engine.roots;
		public Transform GetChild(int index) => children[index];
		public IEnumerator GetEnumerator() => children.GetEnumerator();
	}

	public class MonoBehaviour : Component {
		public void StartCoroutine(IEnumerator routine) => Engine.Step(routine);
		public static void print(object message) => Console.WriteLine(message);
	}
	public class Collider2D : Component { public bool enabled = true; }
	public class BoxCollider2D : Collider2D { }
	public class SpriteRenderer : Component { public Color color = new() { a = 1 }; }
	public class AudioSource : Component { public bool playOnAwake = true, isPlaying; public void Play() => isPlaying = true; }
	public class ParticleSystem : Component { public bool isPlaying; public void Play() => isPlaying = true; }
	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
	}
	public struct Quaternion { public static Quaternion identity; }
	public struct Color { public float a; }
	public enum KeyCode { Space, N }
	public enum RuntimePlatform { LinuxPlayer, WindowsEditor, OSXEditor }
	public record WaitForSeconds(float seconds);
	public class AsyncOperation { public float progress; public bool allowSceneActivation; }

	public static class PlayerPrefs {
		static Dictionary<string, string> values = new();
		public static void SetString(string key, string value) => values[key] = value;
		public static string GetString(string key, string defaultValue) => values.GetValueOrDefault(key, defaultValue);
	}
	public static class Application {
		public static RuntimePlatform platform;
		public static bool quit;
		public static void Quit() => quit = true;
	}
	public static class Time { public static float deltaTime = 1 / 64f, time; }
	public static class Input {
		internal static KeyCode? pressed;
		public static bool GetKeyDown(KeyCode key) => key == pressed;
	}
	public static class Random {
		static System.Random random = new();
		public static int Range(int min, int max) => random.Next(min, max);
		public static float value => random.NextSingle();
	}
	public static class Resources {
		public static Dictionary<string, Object> assets = new();
		public static T Load<T>(string path) where T : Object => assets.GetValueOrDefault(path) as T;
	}

	public static class Engine {
		public static List<Transform> roots = new();
		public static Dictionary<string, Action> scenes = new();
		public static Dictionary<IEnumerator, float> wakes = new();
		static HashSet<MonoBehaviour> started = new();
		internal static void Step(IEnumerator routine) {
			if (routine.MoveNext()) wakes[routine] = Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? Time.deltaTime);
			else wakes.Remove(routine);
		}
		public static void Frame(KeyCode? pressed = null) {
			Input.pressed = pressed;
			Time.time += Time.deltaTime;
			var scripts = Object.FindObjectsOfType<MonoBehaviour>().ToList();
			scripts.Where(started.Add).ToList().ForEach(b => b.Call("Start"));
			scripts.ForEach(b => b.Call("Update"));
			wakes.Keys.Where(r => wakes[r] <= Time.time).ToList().ForEach(Step);
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene { public string name; }
	public enum LoadSceneMode { Single }
	public static class SceneManager {
		public static event Action<Scene, LoadSceneMode> sceneLoaded;
		/// <summary>
		/// The scene is built and sceneLoaded raised within this call, whereas Unity finishes
		/// LoadScene in the next frame.
		/// </summary>
		public static void LoadScene(string sceneName) {
			Engine.roots.RemoveAll(t => !t.gameObject.kept);
			Engine.scenes[sceneName]();
			sceneLoaded?.Invoke(new Scene { name = sceneName }, LoadSceneMode.Single);
		}
		public static AsyncOperation LoadSceneAsync(string sceneName) {
			var load = new AsyncOperation();
			IEnumerator Load() {
				for (; load.progress < 0.9f || !load.allowSceneActivation; load.progress = Math.Min(load.progress + 0.3f, 0.9f)) yield return null;
				LoadScene(sceneName);
			}
			Engine.wakes[Load()] = 0;
			return load;
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour { public string text; }
}

namespace UnityEngine.Events
{
	public class UnityEvent {
		Action calls;
		public void AddListener(Action call) => calls += call;
		public void Invoke() => calls?.Invoke();
	}
}

namespace UnityEngine.Playables
{
	public class PlayableDirector { }
}
