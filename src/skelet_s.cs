/*
 * Runs a hopping skeleton on the physics step. While alive it bounces off y = 0.6. Until step 200
 * it paces back and forth beside the camera, flipping to face its direction. Afterwards it walks
 * left 0.3 per step and is destroyed at step 500. A click starts a tumbling fall that restarts
 * gravity and may drop a bonus.
 */
using System;
using UnityEngine;

[Serializable]
public class skelet_s : MonoBehaviour {
	float up = 0.6f;
	float grave;
	float my_x = -5;
	GameObject my_camera;
	int rel;
	int step;
	int kill;
	public GameObject bonus;
	GameObject my_button;
	public void Start (){
		my_camera = GameObject.Find("camera");
	}
	public void FixedUpdate (){
		if (kill == 0) {
			grave += 0.03f;
			transform.position = new Vector3(transform.position.x, transform.position.y - grave, transform.position.z);
			transform.position = new Vector3(transform.position.x, transform.position.y + up, transform.position.z);
			// Landing clamps y to 0.6 and zeroes gravity, so the next step lifts 0.57 again. Each
			// hop peaks after 20 steps.
			if (transform.position.y < 0.6f) {
				transform.position = new Vector3(transform.position.x, 0.6f, transform.position.z);
				grave = 0;
			}
			step += 1;
			if (step < 200) {
				rel += 1;
				// When rel is 1 to 59 it moves right 0.07 per step, and from 60 to 120 it moves
				// left, so each 120-step cycle nets -0.14 units.
				if (rel < 60) {
					transform.localScale = new Vector3(10, transform.localScale.y, transform.localScale.z);
					my_x += 0.07f;
				}
				else {
					transform.localScale = new Vector3(-10, transform.localScale.y, transform.localScale.z);
					my_x -= 0.07f;
				}
				if (rel == 120) {
					rel = 0;
				}
				// x is set relative to the camera, so the pacing keeps up with a moving camera.
				transform.position = new Vector3(my_camera.transform.position.x + my_x, transform.position.y, transform.position.z);
			}
			else {
				transform.position = new Vector3(transform.position.x - 0.3f, transform.position.y, transform.position.z);
				if (step == 500) {
					Destroy(gameObject);
				}
			}
		}
		else {
			grave += 0.03f;
			transform.position = new Vector3(transform.position.x, transform.position.y - grave, transform.position.z);
			transform.position = new Vector3(transform.position.x, transform.position.y + up, transform.position.z);
			transform.position = new Vector3(transform.position.x + 0.1f, transform.position.y, transform.position.z);
			transform.Rotate(0, 0, 20);
			if (transform.position.y < -4) {
				Destroy(gameObject);
			}
		}
	}
	public void OnMouseDown (){
		if (kill == 0) {
			kill = 1;
			// Zeroing gravity makes the death fall begin with a 0.57 rise.
			grave = 0;
			if (UnityEngine.Random.value > 0.7f) {
				my_button = GameObject.Find("brain_exp_button(Clone)");
				if (my_button != null) {
					Instantiate(bonus, transform.position, bonus.transform.rotation);
					my_button.SendMessage("add_brain");
				}
			}
		}
	}
}
