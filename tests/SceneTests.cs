/*
 * Tests that drive the scene through Scene.Play with axis lines and check positions, animation
 * clips, bomb sounds and the fail and victory texts. Each test starts with Scene.Build, which
 * clears the static object list left by earlier runs.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class SceneTests
{
	static void Play(params string[] lines) => Array.ForEach(lines, Scene.Play);

	/// <summary>
	/// Find skips inactive and removed objects, so this throws when the named object is gone.
	/// </summary>
	static string Clip(string name) => GameObject.Find(name).GetComponent<Animation>().clip;

	[Fact]
	public void PlayerRunsOnTheAxes()
	{
		Scene.Build();
		Play("0 -1");
		Assert.False(Fail.txt.activeSelf || Victory.txt.activeSelf);
		// One Play runs ten 0.1 s frames, so Z = -4 means the player covers 4 units in one second.
		Assert.Equal(-4, GameObject.Find("player").transform.position.Z, 3);
		Assert.Equal("run", Clip("player"));
		Play("0 0");
		Assert.Equal("idle", Clip("player"));
	}

	[Fact]
	public void EnemyChasesAndKills()
	{
		Scene.Build();
		Play("0.75 1");
		Assert.Equal("idle", Clip("enemy0"));
		Play("0 0");
		Assert.Equal("move", Clip("enemy0"));
		var player = GameObject.Find("player").transform.position;
		Play("0 0", "0 0");
		Assert.Null(GameObject.Find("player"));
		Assert.InRange(Vector3.Distance(player, GameObject.Find("enemy0").transform.position), 1.8, 2);
		Assert.True(Fail.txt.activeSelf);
		Assert.Equal("idle", Clip("enemy0"));
	}

	[Fact]
	public void BombsBlowUpEnemiesOrThePlayer()
	{
		Scene.Build();
		Play("0 1", "0 0");
		Assert.Null(GameObject.Find("enemy0"));
		Play("0 -1");
		Assert.NotNull(GameObject.Find("boom"));
		Play("1 0");
		Assert.Null(GameObject.Find("boom"));
		Play("0 0", "-1 0", "-1 0", "0 0");
		Assert.Equal(3, Audio.Instance.GetComponent<AudioSource>().plays);
		Assert.True(Victory.txt.activeSelf);
		typeof(zhadan).GetField("count", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, 1);
		Scene.Build();
		Play("0 1", "0 1");
		Assert.True(Fail.txt.activeSelf && !Victory.txt.activeSelf);
	}
}
