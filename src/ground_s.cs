/*
 * Sets its material's render queue to 4 when it starts, so it draws after lower queues.
 */
using System;
using UnityEngine;

[Serializable]
public class ground_s : MonoBehaviour {
	public void Start (){
		((Renderer)GetComponent(typeof(Renderer))).material.renderQueue = 4;
	}
	public void Update (){
	}
}
