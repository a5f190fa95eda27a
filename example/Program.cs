/*
 * Drives one scripted run of the game from the command line. Load resets the engine state, stores
 * the arguments and builds the scene. Main then steps 621 frames and injects a Start click, a
 * Connect click and taps on three targets at fixed frames. After each frame it prints only the
 * sounds started since the previous frame, plus periodic snapshots of GUI lines, fog, divider,
 * dust and flying targets. The tests reuse Load, ClickStart, ClickConnect and Tap, so their frame
 * timing matches this run.
 */
using System;
using System.Globalization;
using UnityEngine;

// The start: stores each key=value argument as a PlayerPref (angle=N tilts gg instead), loads the
// scene, plays it as a player would and prints what the player sees and hears.
public static class Program {
	static readonly string[] flying = { "ghost", "skelet", "witch", "brain_bonus(Clone)" };
	public static void Load (string[] args){
		Player.Reset();
		float angle = 0;
		foreach (var arg in args) {
			// Splitting at the first '=' only keeps any later '=' inside the value, so "a=b=c"
			// stores "b=c" under "a".
			var pair = arg.Split('=', 2);
			if (pair[0] == "angle") {
				angle = float.Parse(pair[1], CultureInfo.InvariantCulture);
			}
			else {
				PlayerPrefs.SetString(pair[0], pair[1]);
			}
		}
		// gg only exists once the scene is built, so the tilt has to come after this call.
		Scene.Load();
		// As the physics engine would tilt gg on landing.
		GameObject.Find("gg").transform.Rotate(0, 0, angle);
	}
	public static void ClickStart (){
		// The screen centre lies inside the 200 by 70 Start button that gui_s centres there, so
		// the next OnGUI pass presses it.
		Player.Click(Screen.width / 2, Screen.height / 2);
	}
	public static void ClickConnect (){
		Player.Click(110, 105);
	}
	// As Unity does when the player taps the target.
	public static void Tap (string target){
		GameObject.Find(target).SendMessage("OnMouseDown");
	}
	public static void Main (string[] args){
		Load(args);
		var heard = 0;
		// Clicks and taps are issued before that frame's Player.Step, so the click at step 1 is
		// consumed by the same frame's OnGUI.
		for (var step = 0; step <= 620; step++) {
			if (step == 1) {
				ClickStart();
			}
			if (step == 2) {
				ClickConnect();
			}
			if (step == 120) {
				Tap("ghost");
				Tap("skelet");
				Tap("witch");
			}
			Player.Step();
			// heard keeps its index across frames, so each sound is printed once, tagged with the
			// frame that started it.
			for (; heard < Player.heard.Count; heard++) {
				Console.WriteLine("step " + step + " sound " + Player.heard[heard]);
			}
			// By now two frames have run, the same number the sign test waits before looking for
			// signs.
			if (step == 1) {
				foreach (var sign in UnityEngine.Object.FindObjectsOfType<zombie_sign_s>()) {
					Console.WriteLine(Show("sign", sign.text_mesh, sign.transform.position));
				}
				foreach (var head in UnityEngine.Object.FindObjectsOfType<old_head_s>()) {
					Console.WriteLine(Show("old head", head.text_mesh, head.transform.position));
				}
				foreach (var layer in new[] { "back", "star", "fog", "house", "tree", "ground" }) {
					Console.WriteLine("layer " + layer + " queue " + GameObject.Find(layer).GetComponent<Renderer>().material.renderQueue);
				}
			}
			var dust = GameObject.Find("dust");
			// Find returns null once the dust has been removed, so these reports stop by
			// themselves.
			if (dust != null && step % 5 == 0) {
				Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "step {0} dust at ({1:0.##}, {2:0.##}) turned {3:0.#} alpha {4:0.##}", step, dust.transform.position.x, dust.transform.position.y, dust.transform.eulerAngles.z, dust.GetComponent<Renderer>().material.GetColor("_Color").a));
			}
			// True at steps 1, 26, 51 and so on.
			if (step % 25 == 1) {
				Console.WriteLine("step " + step + " screen: " + string.Join("; ", Player.screen));
				Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "step {0} fog offset {1:0.####}, divider turned {2:0.#}", step, GameObject.Find("fog").GetComponent<Renderer>().material.mainTextureOffset.x, GameObject.Find("divider").transform.eulerAngles.y));
				foreach (var name in flying) {
					var target = GameObject.Find(name);
					if (target != null) {
						Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "step {0} {1} at ({2:0.##}, {3:0.##}) turned {4:0.#}", step, name, target.transform.position.x, target.transform.position.y, target.transform.eulerAngles.z));
					}
				}
			}
		}
	}
	static string Show (string what, GameObject text_mesh, Vector3 position){
		// Newlines become " / " so a two-line label stays on one output line.
		return what + " \"" + text_mesh.GetComponent<TextMesh>().text.Replace("\n", " / ") + "\" at x " + position.x.ToString(CultureInfo.InvariantCulture);
	}
}
