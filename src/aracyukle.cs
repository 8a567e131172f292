/*
 * Spawns toplamarac random car prefabs at random spawn points, one every 0.3 seconds, with
 * aracyukleme re-invoking itself until the count is reached.
 */
using UnityEngine;

public class aracyukle : MonoBehaviour {
	public Transform[] yer;
	public GameObject[] araba;
	public int toplamarac;
	private int aracekle;

	// Use this for initialization
	void Start () {
		aracekle = 0;
		aracyukleme ();
	}

	void aracyukleme () {
		if (aracekle < toplamarac) {
			aracekle++;
			int a = Random.Range (0, araba.Length);
			int b = Random.Range (0, yer.Length);

			Instantiate (araba [a], yer [b].position, Quaternion.identity);

			Invoke ("aracyukleme", 0.3f);
		}
	}
}
