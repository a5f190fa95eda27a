/*
 * Shows a rating image once gui_s.start reads 1. After 150 physics steps it picks perfect, good or
 * bad each step from gg_s's angle and pulses its alpha. OnGUI draws the image with that alpha in a
 * rectangle sized from fractions of the screen.
 */
using System;
using UnityEngine;

[Serializable]
public class info_text_s : MonoBehaviour {
	public Texture2D image_bad;
	public Texture2D image_good;
	public Texture2D image_perfect;
	Texture2D curr_image;
	[HideInInspector]public float width;
	[HideInInspector]public float height;
	[HideInInspector]public float x;
	[HideInInspector]public float y;
	public float alpha;
	int alpha_rel;
	gg_s gg_s;
	Texture2D pre_info;
	float abs_angle;
	int show_me = 1;
	int start_time;
	gui_s gui_s;
	public void Start (){
		gui_s = GameObject.Find("gui").GetComponent("gui_s") as gui_s;
		curr_image = image_bad;
		x = Screen.width * 0.3660004f;
		y = Screen.height * 0.1620000f;
		width = Screen.width * 0.3440003f;
		height = Screen.height * 0.3300003f;
		gg_s = GameObject.Find("gg").GetComponent("gg_s") as gg_s;
	}
	public void FixedUpdate (){
		if (gui_s.start == 1) {
			start_time += 1;
			if (start_time > 150) {
				abs_angle = Mathf.Abs(gg_s.curr_angle);
				// The thresholds are |angle| <= 5 for perfect, up to 60 for good and above 60 for
				// bad, so an angle of -30 gives good.
				if (abs_angle <= 5) {
					curr_image = image_perfect;
				}
				if (abs_angle > 5 && abs_angle <= 60) {
					curr_image = image_good;
				}
				if (abs_angle > 60) {
					curr_image = image_bad;
				}
				alpha_rel += 1;
				// While alpha_rel runs 1 to 9 the alpha falls 0.1 per step, and from 10 to 20 it
				// rises. At 20 it snaps back to 1.
				if (alpha_rel < 10) {
					alpha -= 0.1f;
				}
				else {
					alpha += 0.1f;
				}
				if (alpha_rel == 20) {
					alpha_rel = 0;
					alpha = 1;
				}
			}
		}
	}
	public void OnGUI (){
		GUI.color = new Color(1, 1, 1, alpha);
		GUI.DrawTexture(new Rect(x, y, width, height), curr_image);
	}
}
