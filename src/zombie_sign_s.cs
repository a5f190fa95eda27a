/*
 * Sets up a distance sign. The board draws in queue 6, and its text draws in queue 7 in
 * translucent dark red showing x minus 100, so a sign at x = 125 reads 25.
 */
using System;
using UnityEngine;

[Serializable]
public class zombie_sign_s : MonoBehaviour {
	public GameObject text_mesh;
	public void Start (){
		((Renderer)GetComponent(typeof(Renderer))).material.renderQueue = 6;
		text_mesh.GetComponent<Renderer>().material.renderQueue = 7;
		text_mesh.GetComponent<Renderer>().material.SetColor("_Color", new Color(0.4f, 0.2f, 0.2f, 0.8f));
		((TextMesh)text_mesh.GetComponent(typeof(TextMesh))).text = (transform.position.x - 100).ToString();
	}
	public void FixedUpdate (){
	}
}
