/*
 * Moves its object 0.5 units right every physics step and destroys it on the 60th step.
 */
using System;
using UnityEngine;

[Serializable]
public class brain_bonus_s : MonoBehaviour {
	int step;
	public void Start (){
	}
	public void FixedUpdate (){
		step += 1;
		transform.position = new Vector3(transform.position.x + 0.5f, transform.position.y, transform.position.z);
		if (step == 60) {
			Destroy(gameObject);
		}
	}
}
