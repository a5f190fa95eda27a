/*
 * Plays a countdown once gui_s.start reads 1. At steps 25, 50, 75 and 100 it resets scale and
 * alpha and shows image3, image2, image1 and then image_go. When the music setting is 1 it also
 * plays its sound, using sound2 for the last image. The object is destroyed at step 140. OnGUI
 * draws nothing before step 25, and after that draws the current image scaled about its centre.
 */
using System;
using UnityEngine;

[Serializable]
public class start_text_s : MonoBehaviour {
	public Texture2D curr_image;
	public Texture2D image1;
	public Texture2D image2;
	public Texture2D image3;
	public Texture2D image_go;
	[HideInInspector]public float width;
	[HideInInspector]public float height;
	[HideInInspector]public float x;
	[HideInInspector]public float y;
	int time;
	float scale = 1;
	float alpha = 1;
	gui_s gui_s;
	float sound_enabled;
	public AudioClip sound2;
	public void Start (){
		x = Screen.width * 0.3180003f;
		y = Screen.height * 0.0540000f;
		width = Screen.width * 0.4000005f;
		height = Screen.height * 0.4520006f;
		gui_s = GameObject.Find("gui").GetComponent("gui_s") as gui_s;
		sound_enabled = UnityScript.Lang.UnityBuiltins.parseFloat(PlayerPrefs.GetString("music"));
	}
	public void FixedUpdate (){
		if (gui_s.start == 1) {
			time += 1;
			// Between switches the image grows 1% and fades 0.05 per step, so alpha reaches 0
			// after 20 of its 25 steps while scale reaches 1.2.
			scale += 0.01f;
			alpha -= 0.05f;
			if (time == 25) {
				scale = 1;
				alpha = 1;
				curr_image = image3;
				if (sound_enabled == 1) {
					((AudioSource)GetComponent(typeof(AudioSource))).Play();
				}
			}
			if (time == 50) {
				scale = 1;
				alpha = 1;
				curr_image = image2;
				if (sound_enabled == 1) {
					((AudioSource)GetComponent(typeof(AudioSource))).Play();
				}
			}
			if (time == 75) {
				scale = 1;
				alpha = 1;
				curr_image = image1;
				if (sound_enabled == 1) {
					((AudioSource)GetComponent(typeof(AudioSource))).Play();
				}
			}
			if (time == 100) {
				scale = 1;
				alpha = 1;
				curr_image = image_go;
				if (sound_enabled == 1) {
					((AudioSource)GetComponent(typeof(AudioSource))).clip = sound2;
					((AudioSource)GetComponent(typeof(AudioSource))).Play();
				}
			}
			if (time == 140) {
				Destroy(gameObject);
			}
		}
	}
	public void OnGUI (){
		if (time >= 25) {
			GUI.color = new Color(1, 1, 1, alpha);
			GUIUtility.ScaleAroundPivot(new Vector2(scale, scale), new Vector2(x + width / 2, y + height / 2));
			GUI.DrawTexture(new Rect(x, y, width, height), curr_image);
		}
	}
}
