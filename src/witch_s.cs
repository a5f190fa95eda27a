/*
 * Runs a flying witch on the physics step. Start places it at z = 0, 10 units left of and 5 above
 * the camera. For steps 1 to 199 it closes in on the camera. After that its offset eases toward 8
 * to the right while it climbs away. It is destroyed at step 600, or once clicked it tumbles down
 * like the other enemies and may drop a bonus.
 */
using System;
using UnityEngine;

[Serializable]
public class witch_s : MonoBehaviour {
	GameObject my_camera;
	int step;
	float add_x = -10;
	float add_y = 5;
	int kill;
	float up = 0.5f;
	float grave;
	public GameObject bonus;
	GameObject my_button;
	public void Start (){
		my_camera = GameObject.Find("camera");
		transform.position = new Vector3(transform.position.x, transform.position.y, 0);
		transform.position = new Vector3(my_camera.transform.position.x, transform.position.y, transform.position.z);
		transform.position = new Vector3(transform.position.x, my_camera.transform.position.y, transform.position.z);
		transform.position = new Vector3(transform.position.x + add_x, transform.position.y, transform.position.z);
		transform.position = new Vector3(transform.position.x, transform.position.y + add_y, transform.position.z);
	}
	public void FixedUpdate (){
		if (kill == 0) {
			step += 1;
			if (step < 200) {
				transform.position = new Vector3(my_camera.transform.position.x, transform.position.y, transform.position.z);
				transform.position = new Vector3(transform.position.x + add_x, transform.position.y, transform.position.z);
				// add_x goes from -10 to -9.667 and then -9.344, and after 199 steps it is about
				// -0.01.
				add_x -= add_x / 30;
				// y closes a fifteenth of its gap to 1 unit above the camera each step.
				transform.position = new Vector3(transform.position.x, transform.position.y - (transform.position.y - my_camera.transform.position.y - 1) / 15, transform.position.z);
			}
			else {
				transform.position = new Vector3(my_camera.transform.position.x, transform.position.y, transform.position.z);
				transform.position = new Vector3(transform.position.x + add_x, transform.position.y, transform.position.z);
				// From near 0, the first step moves add_x 0.267 toward 8.
				add_x -= (add_x - 8) / 30;
				// This pushes y away from 5 below the camera by a sixtieth of that distance. At 1
				// unit above the camera the first rise is 0.1, and each rise grows from there.
				transform.position = new Vector3(transform.position.x, transform.position.y - (my_camera.transform.position.y - 5 - transform.position.y) / 60, transform.position.z);
			}
			if (step == 600) {
				Destroy(gameObject);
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
