/*
 * A waypoint that polls every 0.2 seconds for colliders in mask within 0.3 units, and gives the
 * first one's TrafficCar the waypoint po[posec]. posec is re-randomized every 6 seconds. After an
 * assignment, the waypoint ignores arrivals for 5 seconds.
 */
using UnityEngine;


public class point : MonoBehaviour {
	public Transform[] po; 
	int i;
	public LayerMask mask;
	float UpdateTime;
	float PosSecTime;
	int posec;
	bool CalismaZamani;
	
	void Start () {
		CalismaZamani = true;
		UpdateTime = 0.2f;
		PosSecTime =6f;
		Invoke ("AracKontrol",0.1f );
		Invoke ("PoSecim",0.1f );

	}

		void OnDrawGizmosSelected(){
			Gizmos.color = Color.yellow;
			Gizmos.DrawWireSphere (transform.position, 0.3f );
			if (po != null) {
				for (i = 0; i < po.Length; i++) {
					if(po[i] != null){
						Gizmos.DrawLine (transform.position, po[i].position );
					}
				}
			}
	
		}

	void calistir() {
		CalismaZamani = true;
	}
void AracKontrol(){

	Collider[] colliders  = Physics.OverlapSphere (transform.position, 0.3f,mask);
	// Rescheduled before the loop, so polling continues every UpdateTime whatever is found.
	Invoke ("AracKontrol",UpdateTime );
	foreach (Collider h1 in colliders) {
			if (CalismaZamani) {
				CalismaZamani = false;
				Invoke ("calistir",5f);
			// With an empty po, posec stays 0 and no assignment is made.
			if (po.Length > 0) {
				colliders[0].gameObject.GetComponent<TrafficCar> ().pos = po [posec];
			}
		}
	}
}

	void PoSecim(){
		posec = Random.Range (0, po.Length);
		Invoke ("PoSecim",PosSecTime );
	}

}
