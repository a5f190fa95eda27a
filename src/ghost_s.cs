/*
 * Runs a clickable ghost on the physics step. Until step 100 it eases toward the camera, it holds
 * still until step 200, then it sinks 0.1 per step and is destroyed at step 300. A click switches
 * it to a tumbling fall, removes it below y = -4, and may drop a bonus.
 */
using System;
using UnityEngine;

[Serializable]
public class ghost_s : MonoBehaviour {
	float[] smooth_move_vars = new float[10];
	float start_x;
	int dir;
	public Material mat2;
	int step;
	public GameObject my_camera;
	int moving_mode;
	int kill;
	float up = 0.5f;
	float grave;
	public GameObject bonus;
	GameObject my_button;
	public void Start (){
		start_x = transform.position.x;
		// Half of the ghosts use mat2 in place of their default material.
		if (UnityEngine.Random.value > 0.5f) {
			((Renderer)GetComponent(typeof(Renderer))).material = mat2;
		}
		my_camera = GameObject.Find("camera");
		moving_mode = 1;
	}
	public void FixedUpdate (){
		if (kill == 0) {
			step += 1;
			if (moving_mode == 1) {
				if (step < 100) {
					// Each step closes a sixth of the gap to the point 1 unit above and right of
					// the camera, so a gap of 6 becomes 5.
					transform.position = new Vector3(transform.position.x, transform.position.y - (transform.position.y - my_camera.transform.position.y - 1) / 6, transform.position.z);
					transform.position = new Vector3(transform.position.x - (transform.position.x - my_camera.transform.position.x - 1) / 6, transform.position.y, transform.position.z);
				}
				if (step > 200) {
					transform.position = new Vector3(transform.position.x, transform.position.y - 0.1f, transform.position.z);
				}
				if (step == 300) {
					Destroy(gameObject);
				}
			}
		}
		else {
			// The net vertical move is up minus grave: +0.47 on the first step, turning downward
			// after about 17 steps.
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
			// About 30% of kills spawn the bonus and send add_brain, and only while a
			// brain_exp_button(Clone) exists.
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
