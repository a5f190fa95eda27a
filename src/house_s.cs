/*
 * Sets its material's render queue to 2 when it starts, so it draws after lower queues.
 */
using System;
using UnityEngine;

[Serializable]
public class house_s : MonoBehaviour {
	public void Start (){
		((Renderer)GetComponent(typeof(Renderer))).material.renderQueue = 2;
	}
	public void Update (){
	}
}
