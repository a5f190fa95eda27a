// Stand-in for the Unity engine's player, not a Unity class: it runs the scene frame by frame as
// Unity would, and keeps what GUI drew and which sounds started, for the start and the tests.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Player {
		// What GUI drew in the last frame, one line a call.
		public static List<string> screen = new List<string>();
		// Each sound as it started: "object: clip".
		public static List<string> heard = new List<string>();
		internal static float scale;
		static Vector2? click;
		// A new run: no objects, prefs, time or input yet.
		public static void Reset (){
			GameObject.all.Clear();
			PlayerPrefs.prefs.Clear();
			screen.Clear();
			heard.Clear();
			click = null;
			Time.time = 0;
			Time.deltaTime = 0.02f;
		}
		// The next GUI.Button whose rect holds the point returns true, once.
		public static void Click (float x, float y){
			click = new Vector2(x, y);
		}
		// One frame; objects made during it start at the next one.
		public static void Step (){
			var scripts = GameObject.all.Where(g => g.live).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
			foreach (var script in scripts.Where(s => !s.started)) {
				script.started = true;
				Call(script, "Start");
			}
			foreach (var script in scripts) {
				Call(script, "FixedUpdate");
			}
			foreach (var script in scripts) {
				Call(script, "Update");
			}
			screen.Clear();
			foreach (var script in scripts) {
				GUI.color = new Color(1, 1, 1, 1);
				scale = 1;
				Call(script, "OnGUI");
			}
			GameObject.all.RemoveAll(g => g.gone);
			Time.time += Time.deltaTime;
		}
		static void Call (MonoBehaviour script, string method){
			script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(script, null);
		}
		internal static void Draw (string what, Rect r){
			screen.Add(string.Format(CultureInfo.InvariantCulture, "{0} ({1:0.#}, {2:0.#}, {3:0.#}, {4:0.#}) alpha {5:0.##} scale {6:0.##}", what, r.x, r.y, r.width, r.height, GUI.color.a, scale));
		}
		internal static bool Press (Rect r){
			if (click is Vector2 c && c.x >= r.x && c.x <= r.x + r.width && c.y >= r.y && c.y <= r.y + r.height) {
				click = null;
				return true;
			}
			return false;
		}
	}
}
