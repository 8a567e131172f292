using UnityEngine;

public class TrafficCar : MonoBehaviour {
	public Transform pos;//point in verdigi gidilecek nokta
	public float speed;

	// Update is called once per frame
	void Update () {
		// pos yoksa araba bekler
		if (pos) {
			transform.LookAt (pos.position);
			transform.position = Vector3.MoveTowards (transform.position, pos.position, speed * Time.deltaTime);
		}
	}
}
