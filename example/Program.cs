// The start: builds what the menu and one level would hold in their scenes, runs frames on the
// engine stand-in, and taps and walks where a player would. All it prints comes from the scripts
// and the stand-ins. The tests build their scenes with the same methods.
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public static class Program
{
	public const int PlayerLayer = 8, CarLayer = 9;

	static void Main ()
	{
		anamenu menu = NewMenu ();
		Engine.Run (1, 0.1f);
		menu.playbutton ();
		menu.morebutton ();
		menu.facebutton ();
		menu.oyunreklam ();
		menu.oyunreklam2 ();
		Advertisement.ready.Add ("rewardedVideo");
		menu.ShowRewardedAd ();
		menu.shadowdarkness ();
		Tap (menu.p2, () => menu.Level ("level2"));// still locked: the tap does nothing
		Tap (menu.p1, () => menu.Level ("level1"));

		PlayerControl player = NewPlayer (1);
		NewTarget (player.gameObject, new Vector3 (0, 0, 10), new Vector3 (0, 0, 20), new Vector3 (0, 0, 30));
		Enemy enemy = NewEnemy (new Vector3 (20, 0, 0), new Vector3 (20, 0, 5), new Vector3 (25, 0, 0));
		NewTraffic (3, new Vector3 (50, 0, 0), new Vector3 (50, 0, 20));
		NewObject ("rotate", new Vector3 ()).AddComponent<rotate> ().Speed = new Vector3 (0, 90, 0);
		Engine.Run (10, 0.1f);
		foreach (float z in new float[] { 10, 20, 30 }) {
			player.transform.position = new Vector3 (0, 0, z);
			Engine.Run (5, 0.1f);
		}
		player.transform.position = new Vector3 (20, 0, 2);
		Engine.Run (20, 0.1f);
		while (enemy) {
			enemy.Hit ();
			Engine.Run (30, 0.1f);
		}

		Application.LoadLevel ("menu");
		menu = NewMenu ();
		Engine.Run (1, 0.1f);
		Tap (menu.p2, () => menu.Level ("level2"));
	}

	// A disabled Button ignores taps.
	static void Tap (Button button, System.Action onClick)
	{
		if (button.enabled)
			onClick ();
	}

	public static GameObject NewObject (string name, Vector3 position)
	{
		GameObject g = new GameObject (name);
		g.transform.position = position;
		return g;
	}

	public static anamenu NewMenu ()
	{
		anamenu menu = new GameObject ("anamenu").AddComponent<anamenu> ();
		menu.lockimage = new Sprite ();
		menu.unlockimage = new Sprite ();
		menu.loading = new GameObject ("loading");
		menu.levelselect = new GameObject ("levelselect");
		for (int i = 1; i <= 15; i++) {
			GameObject button = new GameObject ("p" + i);
			button.AddComponent<Image> ();
			typeof (anamenu).GetField ("p" + i).SetValue (menu, button.AddComponent<Button> ());
			GameObject label = new GameObject ("Text");
			label.AddComponent<Text> ().text = "" + i;
			label.transform.parent = button.transform;
		}
		return menu;
	}

	public static PlayerControl NewPlayer (int level)
	{
		GameObject player = new GameObject ("Player") { tag = "Player", layer = PlayerLayer };
		player.AddComponent<Collider> ();
		PlayerControl control = player.AddComponent<PlayerControl> ();
		control.dusmanText = new GameObject ("dusmanText").AddComponent<Text> ();
		control.level = level;
		return control;
	}

	/// <summary>Each checkpoint is a child with hedra and a trigger; only the first starts active.</summary>
	public static target NewTarget (GameObject player, params Vector3[] checkpoints)
	{
		target t = new GameObject ("target").AddComponent<target> ();
		t.player = player;
		t.targetobje = checkpoints.Select (c => NewObject ("hedra", c)).ToArray ();
		foreach (GameObject c in t.targetobje) {
			c.transform.parent = t.transform;
			c.AddComponent<hedra> ();
			c.AddComponent<Collider> ().isTrigger = true;
			c.SetActive (c == t.targetobje [0]);
		}
		return t;
	}

	public static Enemy NewEnemy (Vector3 position, params Vector3[] points)
	{
		GameObject e = NewObject ("Enemy", position);
		e.AddComponent<NavMeshAgent> ();
		e.AddComponent<Animator> ();
		Enemy enemy = e.AddComponent<Enemy> ();
		enemy.cantext = NewObject ("cantext", position).AddComponent<TextMesh> ();
		enemy.cantext.transform.parent = e.transform;
		enemy.EnemyPoint = points.Select (p => NewObject ("EnemyPoint", p).transform).ToArray ();
		enemy.mask = 1 << PlayerLayer;
		enemy.Can = 30;
		enemy.MaxHitAnimationSize = 3;
		enemy.yersecmeZamani = 2;
		enemy.AnimationFalceTime = 0.5f;
		enemy.DusmanAramaZamanAralik = 1;
		enemy.DestroyTime = 2;
		return enemy;
	}

	/// <summary>Point nodes at the given places, each linked to the others, spawn cars copied from
	/// one car prefab, which stands aside at y -100.</summary>
	public static aracyukle NewTraffic (int cars, params Vector3[] nodes)
	{
		GameObject car = NewObject ("car", new Vector3 (0, -100, 0));
		car.layer = CarLayer;
		car.AddComponent<Collider> ();
		car.AddComponent<TrafficCar> ().speed = 10;
		point[] points = nodes.Select (n => NewObject ("point", n).AddComponent<point> ()).ToArray ();
		foreach (point p in points) {
			p.mask = 1 << CarLayer;
			p.po = points.Where (o => o != p).Select (o => o.transform).ToArray ();
		}
		aracyukle spawner = new GameObject ("aracyukle").AddComponent<aracyukle> ();
		spawner.yer = points.Select (p => p.transform).ToArray ();
		spawner.araba = new [] { car };
		spawner.toplamarac = cars;
		return spawner;
	}
}
