using System;
using UnityEngine;

[Serializable]
public class gg_s : MonoBehaviour {
	// The tilt about Z, from -180 to 180.
	public float curr_angle;
	public void FixedUpdate (){
		curr_angle = transform.eulerAngles.z;
		if (curr_angle > 180) {
			curr_angle -= 360;
		}
	}
}
