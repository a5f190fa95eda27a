using System;
using UnityEngine;

[Serializable]
public class gui_s : MonoBehaviour {
	// 0 until the player presses Start, then 1.
	public int start;
	public void OnGUI (){
		if (start == 0) {
			if (GUI.Button(new Rect(Screen.width / 2 - 100, Screen.height / 2 - 35, 200, 70), "Start")) {
				start = 1;
			}
		}
	}
}
