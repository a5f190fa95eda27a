/*
 * Animates a short-lived puff that starts at a random x offset, rises at a random rate of up to
 * 0.2 per step, and spins one way at random. It fades out and is destroyed after 21 physics steps.
 */
using System;
using UnityEngine;

[Serializable]
public class dust_s : MonoBehaviour {
	float alpha;
	int step;
	float up;
	int rot;
	public void Start (){
		alpha = 0.8f;
		up = UnityEngine.Random.value / 5;
		// Together with the next line this gives an x offset in the range -0.25 to 0.25.
		transform.position = new Vector3(transform.position.x - 0.25f, transform.position.y, transform.position.z);
		transform.position = new Vector3(transform.position.x + UnityEngine.Random.value * 0.5f, transform.position.y, transform.position.z);
		if (UnityEngine.Random.value > 0.5f) {
			rot = 1;
		}
	}
	public void FixedUpdate (){
		if (rot == 1) {
			transform.Rotate(0, 0, 10);
		}
		else {
			transform.Rotate(0, 0, -10);
		}
		transform.position = new Vector3(transform.position.x, transform.position.y + up, transform.position.z);
		// Fading starts when step is 6 and takes 0.1 each step, so alpha 0.8 reaches zero after
		// the eighth fade.
		if (step > 5) {
			alpha -= 0.1f;
		}
		((Renderer)GetComponent(typeof(Renderer))).material.SetColor("_Color", new Color(1, 1, 1, alpha));
		step += 1;
		if (step > 20) {
			Destroy(gameObject);
		}
	}
}
