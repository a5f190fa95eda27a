/*
 * Builds every object the game scripts look up by name and wires the references between them.
 * Templates for signs, heads and the brain button are left inactive, clips carry lengths, and a
 * few objects get start positions or speeds. Make adds components in the order listed, Child
 * parents a new object, and Art and Clip produce named assets. Program.Load calls this after
 * Player.Reset, so each run starts from an empty object list.
 */
using System;
using UnityEngine;

// What the game's Unity scene holds, built with the stand-in engine. Art and clips are placeholders
// that carry only a name (and a clip its length).
public static class Scene {
	public static void Load (){
		// The camera sits 10 units in front of the z = 0 plane where the other objects are placed.
		new GameObject("camera").transform.position = new Vector3(0, 0, -10);
		Make("gui", typeof(gui_s));
		Make("gg", typeof(gg_s));
		Make("back", typeof(Renderer), typeof(back_s));
		Make("star", typeof(Renderer), typeof(star_s));
		Make("fog", typeof(Renderer), typeof(fog_s));
		Make("house", typeof(Renderer), typeof(house_s));
		Make("tree", typeof(Renderer), typeof(tree_s));
		Make("ground", typeof(Renderer), typeof(ground_s));
		var sign = Make("zombie_sign", typeof(Renderer), typeof(zombie_sign_s));
		// The label is a child with its own Renderer, which the sign test reads for render queue 7
		// and its colour.
		sign.GetComponent<zombie_sign_s>().text_mesh = Child(sign, "text", typeof(Renderer), typeof(TextMesh));
		// Left inactive; start_s holds it, and once play begins the tests find 45 signs, each with
		// its own text.
		sign.SetActive(false);
		var head = Make("old_head", typeof(old_head_s));
		head.GetComponent<old_head_s>().text_mesh = Child(head, "text", typeof(TextMesh));
		head.SetActive(false);
		var start = Make("start", typeof(start_s)).GetComponent<start_s>();
		start.zombie_sign = sign;
		start.old_head = head;
		var start_text = Make("start_text", typeof(start_text_s), typeof(AudioSource)).GetComponent<start_text_s>();
		// The beep is the AudioSource's default clip while sound2 is a separate field; the
		// countdown test hears three beeps, then sound2.
		start_text.GetComponent<AudioSource>().clip = Clip("beep", 0.2f);
		start_text.image1 = Art("image1");
		start_text.image2 = Art("image2");
		start_text.image3 = Art("image3");
		start_text.image_go = Art("image_go");
		start_text.sound2 = Clip("sound2", 0.5f);
		var info_text = Make("info_text", typeof(info_text_s)).GetComponent<info_text_s>();
		info_text.image_bad = Art("image_bad");
		info_text.image_good = Art("image_good");
		info_text.image_perfect = Art("image_perfect");
		var music = Make("music", typeof(music_controller_s), typeof(AudioSource)).GetComponent<music_controller_s>();
		// Tracks last 2, 3 and 4 seconds, which bounds the 400-frame music test to between 2 and 4
		// tracks.
		music.mus1 = Clip("mus1", 2);
		music.mus2 = Clip("mus2", 3);
		music.mus3 = Clip("mus3", 4);
		Make("fps", typeof(fps_script));
		Make("cutter", typeof(cutter_s), typeof(AudioSource)).GetComponent<AudioSource>().clip = Clip("cut", 1);
		// Speed 2 yields the 20 degrees that the divider test reads after 10 frames.
		Make("divider", typeof(divider_s)).GetComponent<divider_s>().speed = 2;
		// The dust test checks that it scatters within 0.25 of this x and rises from this y.
		Make("dust", typeof(Renderer), typeof(dust_s)).transform.position = new Vector3(3, -1, 0);
		// All three targets share this inactive bonus; dropped brains appear as
		// "brain_bonus(Clone)".
		var bonus = Make("brain_bonus", typeof(brain_bonus_s));
		bonus.SetActive(false);
		var ghost = Make("ghost", typeof(Renderer), typeof(ghost_s));
		ghost.transform.position = new Vector3(8, 4, 0);
		ghost.GetComponent<ghost_s>().mat2 = new Material();
		ghost.GetComponent<ghost_s>().bonus = bonus;
		Make("skelet", typeof(skelet_s)).GetComponent<skelet_s>().bonus = bonus;
		Make("witch", typeof(witch_s)).GetComponent<witch_s>().bonus = bonus;
		// The targets find the button by its clone's name.
		var button = Make("brain_exp_button", typeof(brain_exp_button_s));
		button.SetActive(false);
		UnityEngine.Object.Instantiate(button, new Vector3(0, 0, 0), Quaternion.identity);
		// Both scripts share one object, so the PlayerConnectd message that PlayServiceSignIn
		// sends on its own object reaches JSUseExample.
		Make("JSUseExample", typeof(JSUseExample), typeof(PlayServiceSignIn));
	}
	/// <summary>
	/// With no types the object is bare.
	/// </summary>
	static GameObject Make (string name, params Type[] parts){
		var made = new GameObject(name);
		foreach (var part in parts) {
			made.AddComponent(part);
		}
		return made;
	}
	static GameObject Child (GameObject parent, string name, params Type[] parts){
		var child = Make(name, parts);
		child.transform.parent = parent.transform;
		return child;
	}
	static Texture2D Art (string name){
		return new Texture2D { name = name };
	}
	static AudioClip Clip (string name, float length){
		return new AudioClip { name = name, length = length };
	}
}
