/*
 * Spins its object about the Y axis by speed degrees every physics step.
 */
using System;
using UnityEngine;

[Serializable]
public class divider_s : MonoBehaviour {
	public float speed;
	public void Start (){
	}
	public void FixedUpdate (){
		transform.Rotate(0, speed, 0);
	}
}
