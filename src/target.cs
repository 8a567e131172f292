/*
 * Reveals targetobje entries one at a time. Start shows the first and sets HedefSayisi to the
 * array length. Each Degis call shows the next entry and updates the player's remaining count;
 * after the last, Degis calls winner.
 */
using UnityEngine;

public class target : MonoBehaviour {
	public int HedefSayisi;
	public GameObject player;
	public GameObject[] targetobje;
	private int kactane;

	// Use this for initialization
	void Start () {
		HedefSayisi = targetobje.Length;
		kactane = 0;
		targetobje [kactane].SetActive (true);
		player.GetComponent<PlayerControl>().dusmanText.text = "" + HedefSayisi;
	}
	public void Degis(){
		kactane++;
		if (kactane < HedefSayisi) {
			targetobje [kactane].SetActive (true);
			int d = HedefSayisi - kactane;
			player.GetComponent<PlayerControl>().dusmanText.text = "" + d;
		} else {
			winner ();
		}
	}
	void winner(){
		player.GetComponent<PlayerControl>().olensayisi = kactane;
		player.GetComponent<PlayerControl>().Winner();
	}
}
