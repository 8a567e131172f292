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
		Assert.Equal (savedAfter, PlayerPrefs.GetInt ("level"));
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
		Engine.Run (11, 0.1f);
		Assert.Same (player.gameObject, enemy.Hedef);
		Assert.Equal (4, agent.speed);
		Assert.True (enemy.GetComponent<Animator> ().GetBool ("Run"));
		Engine.Run (30, 0.1f);
		Assert.Equal (new Vector3 (5, 0, 1), agent.destination);
	}
}
