/*
 * Sets its material's render queue to 1 when it starts, so it draws after queue 0.
 */
using System;
using UnityEngine;

[Serializable]
public class back_s : MonoBehaviour {
	public void Start (){
		((Renderer)GetComponent(typeof(Renderer))).material.renderQueue = 1;
	}
	public void Update (){
	}
}
