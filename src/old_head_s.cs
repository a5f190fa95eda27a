/*
 * head_number labels the text mesh with the given index plus one and this object's x minus 100,
 * rounded, in meters.
 */
using System;
using UnityEngine;

[Serializable]
public class old_head_s : MonoBehaviour {
	public GameObject text_mesh;
	public void Start (){
	}
	public void Update (){
	}
	public void head_number (int numb ){
		numb += 1;
		((TextMesh)text_mesh.GetComponent(typeof(TextMesh))).text = "Head №: " + numb.ToString() + "\n" + Mathf.Round(transform.position.x - 100).ToString() + " m";
	}
}
