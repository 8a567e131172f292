/*
 * Tests the traffic pieces: the spawner's pacing, cars being given a node to drive to, nodes
 * handing on cars, and the rotate prop. Cars finds the TrafficCar scripts of car-layer colliders
 * whose positions lie within a radius. The car prefab parked at y -100 counts too whenever the
 * sphere reaches it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TrafficTests
{
	public TrafficTests () => Application.LoadLevel ("test");

	static TrafficCar[] Cars (Vector3 around, float radius) =>
		Physics.OverlapSphere (around, radius, 1 << Program.CarLayer).Select (c => c.GetComponent<TrafficCar> ()).ToArray ();

	[Fact]
	public void SpawnerMakesItsCarsOneEvery300ms ()
	{
		aracyukle spawner = Program.NewTraffic (3, new Vector3 (100, 0, 0));
		spawner.yer = new [] { Program.NewObject ("yer", new Vector3 ()).transform, Program.NewObject ("yer", new Vector3 (5, 0, 0)).transform };
		var counts = Enumerable.Range (0, 20).Select (f => {
			Engine.Run (1, 0.1f);
			TrafficCar[] cars = spawner.yer.SelectMany (y => Cars (y.position, 0.01f)).ToArray ();
			Assert.All (cars, c => Assert.Equal ("car(Clone)", c.gameObject.name));
			return cars.Length;
		});
		// The expected count at frame f is min(3, f / 3 + 1): 1 car in frames 0 to 2, 2 in frames
		// 3 to 5, and 3 from frame 6 on.
		Assert.Equal (Enumerable.Range (0, 20).Select (f => System.Math.Min (3, f / 3 + 1)), counts);
	}

	[Fact]
	public void CarReachingANodeGetsItsPoAndDrivesThere ()
	{
		aracyukle spawner = Program.NewTraffic (1, new Vector3 (), new Vector3 (0, 0, 20));
		Transform a = spawner.yer [0], b = spawner.yer [1];
		spawner.yer = new [] { a };
		Engine.Run (3, 0.1f);
		TrafficCar car = Cars (a.position, 5).Single ();
		Assert.Same (b, car.pos);
		Engine.Run (25, 0.1f);
		Assert.Same (a, car.pos);// handed on by b once it got there
	}

	[Theory]
	[InlineData (false)]
	[InlineData (true)]// an empty po assigns nothing
	public void NodeHandsOnOneCarIn5s (bool emptyPo)
	{
		aracyukle spawner = Program.NewTraffic (2, new Vector3 (), new Vector3 (0, 0, 100));
		spawner.yer = new [] { spawner.yer [0] };
		if (emptyPo)
			spawner.yer [0].GetComponent<point> ().po = new Transform [0];
		Engine.Run (40, 0.1f);
		// The 200 radius also takes in the prefab at y -100. Its pos stays empty, so counting only
		// cars with a pos leaves it out.
		TrafficCar[] cars = Cars (new Vector3 (), 200);
		Assert.Equal (emptyPo ? 0 : 1, cars.Count (c => c.pos));
		Engine.Run (15, 0.1f);
		Assert.Equal (emptyPo ? 0 : 2, cars.Count (c => c.pos));
	}

	[Fact]
	public void RotateTurnsBySpeedDegreesASecond ()
	{
		rotate prop = Program.NewObject ("rotate", new Vector3 ()).AddComponent<rotate> ();
		prop.Speed = new Vector3 (0, 90, 0);
		Engine.Run (10, 0.1f);
		Assert.Equal (90, prop.transform.eulerAngles.y, 3);
	}
}
