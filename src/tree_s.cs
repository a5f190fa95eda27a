using System;
using UnityEngine;

/// <summary>
/// Sets its material's render queue to 3 when it starts, so it draws after lower queues.
/// </summary>
[Serializable]
public class tree_s : MonoBehaviour {
	public void Start (){
		((Renderer)GetComponent(typeof(Renderer))).material.renderQueue = 3;
	}
	public void Update (){
	}
}
