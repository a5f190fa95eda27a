using System;
using UnityEngine;

[Serializable]
public class brain_exp_button_s : MonoBehaviour {
	int brains;
	// Sent by a tapped ghost, skeleton or witch that drops a brain.
	public void add_brain (){
		brains += 1;
	}
	public void OnGUI (){
		GUI.Label(new Rect(0, 30, 100, Screen.width), "brains:" + brains.ToString());
	}
}
