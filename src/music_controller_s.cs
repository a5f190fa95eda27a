/*
 * When the stored music setting parses to 1, every physics step that finds the audio source idle
 * starts a randomly chosen clip, so tracks follow one another.
 */
using System;
using UnityEngine;

[Serializable]
public class music_controller_s : MonoBehaviour {
	public AudioClip mus1;
	public AudioClip mus2;
	public AudioClip mus3;
	AudioClip curr_mus;
	float mus_enabled;
	float random_mus;
	public void Start (){
		mus_enabled = UnityScript.Lang.UnityBuiltins.parseFloat(PlayerPrefs.GetString("music"));
	}
	public void FixedUpdate (){
		if (mus_enabled == 1 && !((AudioSource)GetComponent(typeof(AudioSource))).isPlaying) {
			// Ceil of value times 3 gives 1, 2 or 3. A value of exactly 0 gives 0, which sets no
			// clip and replays the current one.
			random_mus = Mathf.Ceil(UnityEngine.Random.value * 3);
			if (random_mus == 1) {
				((AudioSource)GetComponent(typeof(AudioSource))).clip = mus1;
			}
			if (random_mus == 2) {
				((AudioSource)GetComponent(typeof(AudioSource))).clip = mus2;
			}
			if (random_mus == 3) {
				((AudioSource)GetComponent(typeof(AudioSource))).clip = mus3;
			}
			((AudioSource)GetComponent(typeof(AudioSource))).Play();
		}
	}
}
