/*
 * Draws its material in render queue 0 and scrolls its texture right by 0.0006 UV every physics
 * step.
 */
using System;
using UnityEngine;

[Serializable]
public class fog_s : MonoBehaviour {
	public void Start (){
		((Renderer)GetComponent(typeof(Renderer))).material.renderQueue = 0;
	}
	public void FixedUpdate (){
		((Renderer)GetComponent(typeof(Renderer))).material.mainTextureOffset += new Vector2(0.0006f, 0);
	}
}
