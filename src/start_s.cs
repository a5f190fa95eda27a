/*
 * Fills the scene at start. It places a sign every 25 units from x = 125 to x = 1225, and for each
 * stored key head0 to head99 it spawns a head at the parsed x and sends it the key's index.
 */
using System;
using UnityEngine;

[Serializable]
public class start_s : MonoBehaviour {
	public GameObject zombie_sign;
	int i;
	public GameObject old_head;
	string curr_head;
	public void Start (){
		for (i = 0; i < 50; i++) {
			if (i * 25 <= 100) {
				continue;
			}
			Instantiate(zombie_sign, new Vector3(i * 25, -0.22f, 0), Quaternion.Euler(0, 180, 0));
		}
		for (i = 0; i < 100; i++) {
			curr_head = PlayerPrefs.GetString("head" + i.ToString());
			// PlayerPrefs returns an empty string for missing keys, so those keys are skipped.
			if (curr_head != string.Empty) {
				Instantiate(old_head, new Vector3(UnityScript.Lang.UnityBuiltins.parseFloat(curr_head), -0.5f, -0.17f), Quaternion.identity).SendMessage("head_number", i);
			}
		}
	}
	public void FixedUpdate (){
	}
}
