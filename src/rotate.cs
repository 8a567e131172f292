using UnityEngine;

public class rotate : MonoBehaviour {
public Vector3 Speed;
	

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Speed is in degrees per second per axis; a Speed.y of 90 gives a quarter turn per
		// second.
		transform.Rotate (Speed.x*Time.deltaTime,Speed.y*Time.deltaTime,Speed.z*Time.deltaTime);
	}
}
