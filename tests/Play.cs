// Plays the example's scenes as a player would; the engine stand-in is one scene at a time, so the tests run one by one.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
	/// <summary>Loads the level and runs the commands.</summary>
	public static Host Level (string level, params string[] commands)
	{
		Host host = new Host (level);
		host.Run (commands);
		return host;
	}

	public static string Run (this Host host, params string[] commands)
	{
		string output = "";
		foreach (string line in commands) output = host.Do (line);
		return output;
	}

	/// <summary>A tap (press and release) on the screen point over that world point.</summary>
	public static string Tap (this Host host, Vector3 world)
	{
		return host.Run (Down (world), "up");
	}

	/// <summary>The "down X Y" command over that world point.</summary>
	public static string Down (Vector3 world)
	{
		return FormattableString.Invariant ($"down {512 + world.x * 100} {384 + world.y * 100}");
	}

	/// <summary>Presses on the object and drags the finger through those world points; the finger stays down.</summary>
	public static void Drag (this Host host, string name, params Vector3[] to)
	{
		host.Run (Down (Obj (name).transform.position));
		foreach (Vector3 p in to) host.Run (Down (p).Replace ("down", "drag"));
	}

	/// <summary>Runs frames until done, for 50 s at the most.</summary>
	public static void WaitFor (this Host host, Func<bool> done)
	{
		for (int i = 0; i < 1000 && !done (); i++) host.Run ("wait 0.05");
		Assert.True (done ());
	}

	/// <summary>Equal to a thousandth, as tweens land.</summary>
	public static void Near (Vector3 expected, Vector3 actual)
	{
		Assert.True ((expected - actual).magnitude < 1e-3f, "expected " + expected + ", was " + actual);
	}

	public static GameObject Obj (string name) { return Host.Find (name); }

	public static T Get<T> (string name) where T : UnityEngine.Object { return Host.Find (name).GetComponent<T> (); }

	public static bool ExitOpen { get { return Get<Animator> ("Exit").triggers.Contains ("open"); } }

	public static int Plays (string name) { return Get<AudioSource> (name).playCount; }
}
