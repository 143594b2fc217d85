// Stand-in for Unity and ControlFreak2: what the two scripts call, and what a host needs to run them.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
namespace UnityEngine {
	public class Object {
		public static List<Object> scene = new();
		public string name;
		public Object() => scene.Add(this);
		/// <summary>
		/// Unlike Unity, which copies the original's components and children, this stub makes a
		/// bare GameObject that has only the clone's name, position and rotation.
		/// </summary>
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
			var g = new GameObject(original.name + "(Clone)");
			g.transform.position = position; g.transform.rotation = rotation;
			return g;
		}
	}
	public class GameObject : Object {
		public Transform transform;
		public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); }
		public T AddComponent<T>() where T : Component, new() => new T { gameObject = this };
	}
	public class Component : Object {
		public GameObject gameObject;
		public T GetComponent<T>() where T : Component => scene.OfType<T>().FirstOrDefault(c => c.gameObject == gameObject);
	}
	public class Transform : Component { public Vector3 position; public Quaternion rotation; }
	public class AudioSource : Component { float v; public float volume { get => v; set => v = System.Math.Clamp(value, 0, 1); } }
	public class MonoBehaviour : Component {
		bool started;
		List<IEnumerator> routines = new();
		public void StartCoroutine(IEnumerator routine) { if (routine.MoveNext()) routines.Add(routine); }
		void Call(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
		public static void Frame(float deltaTime) {
			Time.deltaTime = deltaTime;
			foreach (var b in scene.OfType<MonoBehaviour>().ToList()) {
				b.routines.RemoveAll(e => !(e.Current is WaitForSeconds w && (w.seconds -= deltaTime) > 0) && !e.MoveNext());
				if (!b.started) { b.started = true; b.Call("Start"); }
				b.Call("Update");
			}
		}
	}
	public class WaitForSeconds { public float seconds; public WaitForSeconds(float seconds) => this.seconds = seconds; }
	public static class Time { public static float deltaTime; }
	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new();
		public static int GetInt(string key) => ints.GetValueOrDefault(key);
		public static void SetInt(string key, int value) => ints[key] = value;
	}
	public record struct Vector3(float x, float y, float z);
	public struct Quaternion { }
	public record struct Ray(Vector3 origin, Vector3 direction);
	public struct RaycastHit { public Vector3 point; }
	public class Camera {
		public static Camera main = new();
		public Ray ScreenPointToRay(Vector3 p) => new(new(p.x, 10, p.y), new(0, -1, 0));
	}
	public static class Physics {
		/// <summary>
		/// Unlike Unity, which tests the ray against colliders, this stub reports a hit on the
		/// plane y = 0 whenever the ray points toward it.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hit) {
			var (o, d) = ray; float t = -o.y / d.y;
			hit = new RaycastHit { point = new(o.x + t * d.x, 0, o.z + t * d.z) };
			return t >= 0;
		}
	}
}
namespace ControlFreak2 {
	public static class CF2Input {
		public static UnityEngine.Vector3 mousePosition;
		public static bool[] buttons = new bool[3];
		public static bool GetMouseButton(int button) => buttons[button];
	}
}
