// Stand-in for the Unity engine (UnityEngine), which cannot run here: only the members that the
// game's scripts, the scene and the frame loop (Player.cs) use. It draws and plays nothing: GUI calls
// and sounds are written down in Player for the start and the tests to read.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		// Takes effect at the end of the frame.
		public static void Destroy (Object obj){
			((GameObject)obj).destroyed = true;
		}
		// Copies the object with its children and parts; fields that referred inside the original
		// refer to the copy's own parts. The copy is active, even where the original is a prefab.
		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object {
			var copies = new Dictionary<Object, Object>();
			// A component given here becomes null and fails, whereas Unity also copies a
			// component's object and returns the copy's component.
			var copy = Copy(original as GameObject, copies);
			copy.name += "(Clone)";
			copy.active = true;
			foreach (var part in copies.Values) {
				for (var type = part.GetType(); type != null; type = type.BaseType) {
					foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						if (field.GetValue(part) is Object value && copies.TryGetValue(value, out var own)) {
							field.SetValue(part, own);
						}
					}
				}
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return (T)(Object)copy;
		}
		static GameObject Copy (GameObject original, Dictionary<Object, Object> copies){
			var copy = new GameObject(original.name) { active = original.active };
			copies[original] = copy;
			copy.components.Clear();
			foreach (var part in original.components) {
				var own = (Component)part.MemberwiseClone();
				own.gameObject = copy;
				if (own is MonoBehaviour script) {
					script.started = false;
				}
				copy.components.Add(own);
				copies[part] = own;
			}
			foreach (var child in GameObject.all.Where(g => g.transform.parent == original.transform).ToList()) {
				Copy(child, copies);
			}
			return copy;
		}
		public static T[] FindObjectsOfType<T> () where T : Object {
			return GameObject.all.Where(g => g.live).SelectMany(g => g.components.OfType<T>()).ToArray();
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Component GetComponent (Type type){ return gameObject.GetComponent(type); }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component {}

	public class MonoBehaviour : Behaviour {
		internal bool started;
	}

	public class GameObject : Object {
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		internal bool active = true;
		internal bool destroyed;
		public GameObject (string name){
			this.name = name;
			AddComponent(typeof(Transform));
			all.Add(this);
		}
		public Transform transform { get { return (Transform)components[0]; } }
		// Runs and can be found: active, and so are all its parents.
		internal bool live { get { return active && (transform.parent == null || transform.parent.gameObject.live); } }
		internal bool gone { get { return destroyed || (transform.parent != null && transform.parent.gameObject.gone); } }
		public static GameObject Find (string name){
			return all.FirstOrDefault(g => g.name == name && g.live);
		}
		public Component GetComponent (Type type){
			return components.FirstOrDefault(type.IsInstanceOfType);
		}
		// By class name.
		public Component GetComponent (string type){
			return components.FirstOrDefault(c => c.GetType().Name == type);
		}
		public T GetComponent<T> () where T : Component {
			return (T)GetComponent(typeof(T));
		}
		public Component AddComponent (Type type){
			var part = (Component)Activator.CreateInstance(type);
			part.gameObject = this;
			components.Add(part);
			return part;
		}
		// Calls the named method on every script of the object.
		public void SendMessage (string methodName, object value = null){
			var received = false;
			foreach (var script in components.OfType<MonoBehaviour>()) {
				var method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null) {
					method.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { value });
					received = true;
				}
			}
			if (!received) {
				Console.Error.WriteLine("SendMessage " + methodName + " has no receiver on " + name);
			}
		}
		public void SetActive (bool value){
			active = value;
		}
	}

	public class Transform : Component {
		/// <summary>
		/// Kept as given: moving or turning a parent doesn't carry its children here, unlike
		/// Unity's world position.
		/// </summary>
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation;
		public Transform parent;
		// Each angle from 0 to 360, as Unity gives them.
		public Vector3 eulerAngles {
			get {
				var e = rotation.eulerAngles;
				return new Vector3(Wrap(e.x), Wrap(e.y), Wrap(e.z));
			}
		}
		static float Wrap (float angle){
			return (angle % 360 + 360) % 360;
		}
		/// <summary>
		/// Adds the angles axis by axis; Unity turns about local axes by multiplying quaternions,
		/// so both agree only when one axis turns.
		/// </summary>
		public void Rotate (float xAngle, float yAngle, float zAngle){
			var e = rotation.eulerAngles;
			rotation = Quaternion.Euler(e.x + xAngle, e.y + yAngle, e.z + zAngle);
		}
	}

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y){ this.x = x; this.y = y; }
		public static Vector2 operator + (Vector2 a, Vector2 b){ return new Vector2(a.x + b.x, a.y + b.y); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z){ this.x = x; this.y = y; this.z = z; }
	}

	public struct Quaternion {
		// The Euler angles as they were given: the scripts turn one axis at a time.
		public Vector3 eulerAngles;
		public static Quaternion identity { get { return Euler(0, 0, 0); } }
		public static Quaternion Euler (float x, float y, float z){
			return new Quaternion { eulerAngles = new Vector3(x, y, z) };
		}
	}

	public struct Color {
		public float r, g, b, a;
		public Color (float r, float g, float b, float a){ this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height){ this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public class Renderer : Component {
		public Material material = new Material();
	}

	public class Material {
		public int renderQueue;
		public Vector2 mainTextureOffset;
		Dictionary<string, Color> colors = new Dictionary<string, Color>();
		public void SetColor (string name, Color color){ colors[name] = color; }
		public Color GetColor (string name){ return colors[name]; }
	}

	public class TextMesh : Component {
		public string text;
	}

	public class Texture : Object {}

	public class Texture2D : Texture {}

	public class AudioClip : Object {
		public float length;
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		float end;
		// True until the clip's length has passed in game time.
		public bool isPlaying { get { return Time.time < end; } }
		public void Play (){
			end = Time.time + clip.length;
			Player.heard.Add(gameObject.name + ": " + clip.name);
		}
	}

	public class GUIStyle {}

	public static class GUI {
		public static Color color;
		public static bool Button (Rect position, string text){
			Player.Draw(text, position);
			return Player.Press(position);
		}
		public static void Label (Rect position, string text, GUIStyle style = null){
			// The style is ignored here; Unity draws the label with it.
			Player.Draw(text, position);
		}
		public static void DrawTexture (Rect position, Texture image){
			Player.Draw(image.name, position);
		}
	}

	public static class GUIUtility {
		public static void ScaleAroundPivot (Vector2 scale, Vector2 pivotPoint){
			// Only scale.x is kept and the pivot is ignored; Unity scales the GUI matrix around
			// the pivot on both axes.
			Player.scale *= scale.x;
		}
	}

	public static class PlayerPrefs {
		internal static Dictionary<string, string> prefs = new Dictionary<string, string>();
		// "" when the key is unset.
		public static string GetString (string key){
			return prefs.TryGetValue(key, out var value) ? value : "";
		}
		public static void SetString (string key, string value){
			prefs[key] = value;
		}
	}

	public static class Random {
		// A fixed first seed, so that each run of the start is the same.
		static System.Random draws = new System.Random(0);
		/// <summary>
		/// From 0 up to but not including 1; Unity's range includes 1.
		/// </summary>
		public static float value { get { return (float)draws.NextDouble(); } }
		public static void InitState (int seed){
			draws = new System.Random(seed);
		}
	}

	public static class Mathf {
		public static float Abs (float f){ return Math.Abs(f); }
		public static float Ceil (float f){ return MathF.Ceiling(f); }
		public static float Round (float f){ return MathF.Round(f); }
	}

	public static class Time {
		/// <summary>
		/// Stays 0.02 for every frame; in Unity, outside FixedUpdate, it gives the last frame's
		/// real length.
		/// </summary>
		public static float deltaTime = 0.02f;
		public static float timeScale = 1;
		public static float time;
	}

	public static class Application {
		public static int targetFrameRate;
	}

	public static class Screen {
		public static int width = 1280;
		public static int height = 720;
	}

	public static class Debug {
		public static void Log (object message){
			Console.WriteLine(message);
		}
	}

	public class HideInInspector : Attribute {}
}
