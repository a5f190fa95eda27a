/*
 * Sets its material's render queue to 0 when it starts, so it draws before higher queues.
 */
using System;
using UnityEngine;

[Serializable]
public class star_s : MonoBehaviour {
	public void Start (){
		((Renderer)GetComponent(typeof(Renderer))).material.renderQueue = 0;
	}
	public void Update (){
	}
}
