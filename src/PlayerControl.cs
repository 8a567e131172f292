using UnityEngine;
using UnityEngine.UI;

public class PlayerControl : MonoBehaviour {
	public Text dusmanText;//kac hedef kaldigini gosteren text
	public int olensayisi;//target winner cagirmadan once yazar
	public int level;//bu sahnenin level numarasi

	// Bolum kazanildi: menu bir sonraki leveli acsin diye kayitli level yukselir, hic dusmez.
	public void Winner () {
		Debug.Log ("winner çalıştı " + olensayisi);
		if (PlayerPrefs.GetInt ("level") < level + 1) {
			PlayerPrefs.SetInt ("level", level + 1);
		}
	}
}
