/*
 * When a Player-tagged collider enters, tells the parent target to advance, then deactivates
 * itself.
 */
using UnityEngine;

public class hedra : MonoBehaviour {
	private target target;

	// Use this for initialization
	void Start () {
		target = GetComponentInParent <target> ();
	}
	void OnTriggerEnter(Collider col) {
		if (col.gameObject.tag == "Player") {
			target.Degis ();
			gameObject.SetActive (false);
		}
	}
}
