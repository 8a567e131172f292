using UnityEngine;
using UnityEngine.AI;
using Xunit;

// The engine stand-in's scene is static: one test at a time, each in a fresh scene.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class LevelTests
{
	public LevelTests () => Application.LoadLevel ("test");

	[Theory]
	[InlineData (1, 1, 2)]// the next level unlocks
	[InlineData (2, 5, 5)]// Winner never lowers saved progress
	public void CheckpointsCountDownToAWin (int level, int saved, int savedAfter)
	{
		PlayerPrefs.SetInt ("level", saved);
		PlayerControl player = Program.NewPlayer (level);
		Program.NewTarget (player.gameObject, new Vector3 (0, 0, 10), new Vector3 (0, 0, 20), new Vector3 (0, 0, 30));
		Engine.Run (1, 0.1f);
		Assert.Equal ("3", player.dusmanText.text);
		foreach (var (z, left) in new [] { (10, "2"), (20, "1") }) {
			player.transform.position = new Vector3 (0, 0, z);
			Engine.Run (2, 0.1f);
			Assert.Equal (left, player.dusmanText.text);
		}
		Assert.Equal (saved, PlayerPrefs.GetInt ("level"));
		player.transform.position = new Vector3 (0, 0, 30);
		Engine.Run (2, 0.1f);
		Assert.Equal (3, player.olensayisi);
		// Winner raises the save to level + 1 only when the save is below that. Level 1 with a
		// save of 1 gives 2. Level 2 with a save of 5 keeps 5, since 5 is not below 3.
		Assert.Equal (savedAfter, PlayerPrefs.GetInt ("level"));
	}

	[Fact]
	public void EnemyWandersToANewPointEveryYersecmeZamani ()
	{
		Enemy enemy = Program.NewEnemy (new Vector3 (), new Vector3 (0, 0, 50), new Vector3 (50, 0, 0));
		NavMeshAgent agent = enemy.GetComponent<NavMeshAgent> ();
		Engine.Run (1, 0.1f);
		Assert.Contains (agent.destination, new [] { new Vector3 (0, 0, 50), new Vector3 (50, 0, 0) });
		foreach (Vector3 next in new [] { new Vector3 (-50, 0, 0), new Vector3 (0, 0, -50) }) {
			enemy.EnemyPoint = new [] { Program.NewObject ("EnemyPoint", next).transform };
			Engine.Run (19, 0.1f);
			Assert.NotEqual (next, agent.destination);
			Engine.Run (1, 0.1f);
			Assert.Equal (next, agent.destination);
		}
	}

	[Theory]
	[InlineData (true)]// found by Start itself, with Player left empty
	[InlineData (false)]// found by a later look, after which it wanders no more
	public void EnemyFindsAndChasesThePlayer (bool nearAtStart)
	{
		PlayerControl player = Program.NewPlayer (1);
		player.transform.position = new Vector3 (nearAtStart ? 5 : 30, 0, 0);
		Enemy enemy = Program.NewEnemy (new Vector3 (), new Vector3 (0, 0, -50));
		NavMeshAgent agent = enemy.GetComponent<NavMeshAgent> ();
		Engine.Run (1, 0.1f);
		player.transform.position = new Vector3 (5, 0, 0);
		// 11 frames, or 1.1 s, span more than the 1 s DusmanAramaZamanAralik that NewEnemy sets
		// between searches.
		Engine.Run (11, 0.1f);
		Assert.Same (player.gameObject, enemy.Hedef);
		Assert.Equal (4, agent.speed);
		Assert.True (enemy.GetComponent<Animator> ().GetBool ("Run"));
		Engine.Run (30, 0.1f);
		Assert.Equal (new Vector3 (5, 0, 1), agent.destination);
	}

	[Fact]
	public void EnemyTakesHitsAndDies ()
	{
		Enemy enemy = Program.NewEnemy (new Vector3 (), new Vector3 (0, 0, 50));
		NavMeshAgent agent = enemy.GetComponent<NavMeshAgent> ();
		Animator anim = enemy.GetComponent<Animator> ();
		Engine.Run (1, 0.1f);
		Assert.Equal ("30", enemy.cantext.text);
		enemy.Hit ();
		Assert.InRange (anim.GetInteger ("Hit"), 1, enemy.MaxHitAnimationSize);
		Assert.InRange (enemy.Can, 11, 20);
		Assert.False (anim.GetBool ("Death"));
		Engine.Run (5, 0.1f);
		Assert.Equal (0, anim.GetInteger ("Hit"));
		Assert.Equal (enemy.Can.ToString (), enemy.cantext.text);
		enemy.Can = 10;// the hit that takes health to 0 or below kills
		enemy.Hit ();
		Assert.Equal (0, enemy.Can);
		Assert.True (anim.GetBool ("Death"));
		Assert.Equal (0, agent.speed);
		Assert.Equal (enemy.transform.position, agent.destination);
		// NewEnemy sets DestroyTime to 2, so after the killing hit the enemy lasts 19 frames (1.9
		// s). It is gone at the 20th, where its bool turns false.
		Engine.Run (19, 0.1f);
		Assert.True (enemy);
		Engine.Run (1, 0.1f);
		Assert.False (enemy);
	}
}
