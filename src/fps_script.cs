/*
 * Shows a frame-rate label. Update sums the per-frame rate, and every updateInterval seconds it
 * turns their average into the text that OnGUI draws. Start sets the target to 60 fps.
 */
using System;
using UnityEngine;

[Serializable]
public class fps_script : MonoBehaviour {
	public float updateInterval = 0.5f;
	float accum;
	int frames;
	float timeleft;
	string fps_text;
	public GUIStyle current_font;
	int show_fps;
	int fps_rel;
	public void Start (){
		Application.targetFrameRate = 60;
	}
	public void Update (){
		timeleft -= Time.deltaTime;
		accum += Time.timeScale / Time.deltaTime;
		frames += 1;
		// timeleft starts at 0, so the label is filled on the first frame.
		if (timeleft <= 0) {
			fps_text = "fps:" + (accum / frames).ToString("f0");
			timeleft = updateInterval;
			accum = 0;
			frames = 0;
		}
	}
	public void OnGUI (){
		GUI.Label(new Rect(0, 0, 100, Screen.width), fps_text, current_font);
	}
}
