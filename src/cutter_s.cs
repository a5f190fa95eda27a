/*
 * Plays its audio source once at start, but only when the stored music setting parses to 1.
 */
using System;
using UnityEngine;

[Serializable]
public class cutter_s : MonoBehaviour {
	public void Start (){
		if (UnityScript.Lang.UnityBuiltins.parseFloat(PlayerPrefs.GetString("music")) == 1) {
			((AudioSource)GetComponent(typeof(AudioSource))).Play();
		}
	}
	public void Update (){
	}
}
