/*
 * Plays each job of the game through the scene that Scene.Build makes, driving it with the same
 * typed lines that Program.Step reads, then checking positions, sprite rows, health, labels and
 * which objects are in the running scene. The constructor resets the engine's and the scripts'
 * statics before every test, so nothing carries over from one test to the next. Helpers look
 * objects up by name, so a destroyed object reads as null once its frame has ended.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Each job of the game, played through the scene as the start builds it, a step a typed line.
/// The tests share the engine's statics, so they sit in one class and never run in parallel.
/// </summary>
public class GameTests
{
	/// <summary>
	/// xUnit builds a new instance for each test, so this runs before every one of them.
	/// </summary>
	public GameTests()
	{
		// These statics outlive an instance; without them a test left paused or wounded would
		// start the next one that way.
		MainScript.isPaused = false;
		PlayerOneMove.playerHealth = 100;
		// Reset must come before Build: Build appends to Engine.objects, so without it Find would
		// return the previous test's objects.
		Engine.Reset();
		Scene.Build();
	}

	/// <summary>
	/// Throws a NullReferenceException when no object of that name is in the running scene.
	/// </summary>
	private static Vector3 At(string name) => GameObject.Find(name).transform.position;

	/// <summary>
	/// The y of the _MainTex offset is the sprite row the tests compare, such as 0.75 after walking
	/// with Horizontal=1.
	/// </summary>
	private static float Row(string name) => GameObject.Find(name).GetComponent<Renderer>().material.GetTextureOffset("_MainTex").y;

	/// <summary>
	/// Sets the position directly and skips the scripts; contact is judged on the next frame's
	/// Contact pass.
	/// </summary>
	private static void Move(string name, float x, float y, float z) => GameObject.Find(name).transform.position = new Vector3(x, y, z);

	/// <summary>
	/// Sees only the last frame's labels, because Frame clears them before OnGUI.
	/// </summary>
	private static bool Drawn(object content) => GUI.labels.Exists(label => Equals(label.content, content));

	/// <summary>
	/// Sets the enemy down on the flying hatchet, from out of reach, for one frame.
	/// </summary>
	private static void Strike(string enemy)
	{
		// Contact fires only when a pair begins to touch. Moving the enemy out of reach first
		// drops any old pair, so the next placement counts as a new hit.
		Move(enemy, 0, -60, 0);
		Program.Step("");
		Vector3 hatchet = At("Hatchet");
		// The enemy's collider is 1 by 2 by 1 and the hatchet's is 1 by 1 by 1, so the y reach is
		// 1.5; the hatchet at -34 and the enemy at -35 are 1 apart, close enough to touch.
		Move(enemy, hatchet.x, -35, hatchet.z);
		Program.Step("");
	}

	[Fact]
	public void PauseFlipsOnEachPressAndPlayerOneIgnoresInputWhilePaused()
	{
		Program.Step("Pause");
		Assert.True(MainScript.isPaused);
		Program.Step("Horizontal=1 10");
		Assert.Equal(new Vector3(0, -34, 0), At("PlayerOne"));
		Program.Step("Pause");
		Assert.False(MainScript.isPaused);
		Program.Step("Horizontal=1 10");
		// Ten frames at movementSpeed 0.1 carry player one 1 unit toward -z.
		Assert.Equal(-1, At("PlayerOne").z, 3);
	}

	[Theory]
	[InlineData("Horizontal=1", 0, -1, 0.75f)]
	[InlineData("Horizontal=-1", 0, 1, 0.875f)]
	[InlineData("Vertical=1", -1, 0, 0.625f)]
	[InlineData("Vertical=-1", 1, 0, 0.5f)]
	public void PlayerOneWalksOnItsRowAndTheCameraFollows(string axis, float x, float z, float row)
	{
		Program.Step(axis + " 10");
		Program.Step("");
		Assert.Equal(x, At("PlayerOne").x, 3);
		Assert.Equal(z, At("PlayerOne").z, 3);
		Assert.Equal(row, Row("PlayerOne"));
		// The camera keeps y at -19 and stays 17 behind in z, the same offset Scene.Build gives it
		// against a player at the origin.
		Assert.Equal(new Vector3(At("PlayerOne").x, -19, At("PlayerOne").z - 17), At("Main Camera"));
	}

	[Fact]
	public void AttackThrowsAHatchetThatCurvesHoldsTheThrowerAndIsGone()
	{
		Program.Step("Horizontal=1 10");
		Vector3 thrower = At("PlayerOne");
		Program.Step("Attack");
		Assert.Equal(new Vector3(thrower.x + 1.5f, -34, thrower.z - 0.1f), At("Hatchet(Clone)"));
		Assert.Equal(0.25f, Row("PlayerOne"));
		Program.Step("20");
		Assert.Equal(0.75f, Row("PlayerOne"));
		Vector3 a = At("Hatchet");
		Program.Step("");
		Vector3 b = At("Hatchet");
		Program.Step("");
		Vector3 c = At("Hatchet");
		// A nonzero cross product of two successive moves shows the path turns rather than running
		// straight.
		Assert.NotEqual(0, (b.x - a.x) * (c.z - b.z) - (b.z - a.z) * (c.x - b.x), 4);
		Program.Step("Vertical=1 20");
		Assert.Equal(thrower, At("PlayerOne"));
		Program.Step("40");
		Assert.Null(GameObject.Find("Hatchet"));
		Program.Step("Horizontal=1 Attack 16");
		Program.Step("20");
		Assert.Equal(0.75f, Row("PlayerOne"));
	}

	[Fact]
	public void PlayerTwoWalksAndThrowsWithItsOwnControlsAndItsHatchetHurtsTheRat()
	{
		Program.Step("P2Vertical=-1 10");
		Assert.Equal(1, At("PlayerTwo").x, 3);
		Assert.Equal(0.5f, Row("PlayerTwo"));
		Assert.Equal(new Vector3(0, -34, 0), At("PlayerOne"));
		Program.Step("P2Attack");
		Assert.Equal(0f, Row("PlayerTwo"));
		// The second hatchet appears 0.15 short of player two in x and at z 4.9, against player
		// two's z of 4.
		Assert.Equal(new Vector3(At("PlayerTwo").x - 0.15f, -34, 4.9f), At("HatchetTwo(Clone)"));
		Strike("EnemyRat");
		Assert.Equal(10, GameObject.Find("EnemyRat").GetComponent<RatBehaviour>().enemyHealth);
		Program.Step("20");
		Program.Step("P2Vertical=-1 P2Attack 16");
		Program.Step("20");
		Assert.Equal(0.5f, Row("PlayerTwo"));
	}

	[Fact]
	public void HatchetHitsReddenAndCostTenTheRatDropsBloodAndDiesOnTheSecond()
	{
		Program.Step("Horizontal=1 10");
		Program.Step("Attack");
		Strike("EnemyRat");
		RatBehaviour rat = GameObject.Find("EnemyRat").GetComponent<RatBehaviour>();
		Assert.Equal(10, rat.enemyHealth);
		Assert.Equal(Color.red, rat.renderer.material.GetColor("_Color"));
		Assert.NotNull(GameObject.Find("BloodSplat(Clone)"));
		Strike("EnemyRat");
		Program.Step("");
		Assert.Null(GameObject.Find("EnemyRat"));
		Strike("Slime");
		SlimeBehaviour slime = GameObject.Find("Slime").GetComponent<SlimeBehaviour>();
		Assert.Equal(70, slime.enemyHealth);
		Assert.Equal(Color.red, slime.renderer.material.GetColor("_Color"));
		Assert.Equal(2, Engine.objects.FindAll(thing => thing.name == "BloodSplat(Clone)").Count);
	}

	[Fact]
	public void TheRatClosesInRangeAndItsBiteCostsEachPlayerTwenty()
	{
		Program.Step("");
		Assert.Equal(-12, At("EnemyRat").x);
		Move("EnemyRat", -5, -35, 0);
		Program.Step("");
		Assert.True(At("EnemyRat").x > -5);
		// 150 frames at 0.02 seconds each take time on by 3 seconds.
		Program.Step("150");
		Assert.Equal(80, PlayerOneMove.playerHealth);
		Move("EnemyRat", 0, -35, 4);
		Program.Step("");
		Assert.Equal(80, GameObject.Find("PlayerTwo").GetComponent<PlayerTwoMove>().playerHealth);
		Assert.Equal(80, PlayerOneMove.playerHealth);
	}

	[Fact]
	public void TheSlimeHopsFromTwoSecondsAndClosesOnlyWhileRising()
	{
		Move("Slime", 4, -35, 0);
		// 100 frames bring Time.time to 2.00, and the slime still sits where it was put.
		Program.Step("100");
		Assert.Equal(new Vector3(4, -35, 0), At("Slime"));
		Program.Step("5");
		Vector3 rising = At("Slime");
		Assert.True(rising.y > -35 && rising.x < 4);
		Program.Step("15");
		Vector3 falling = At("Slime");
		Program.Step("3");
		Assert.True(At("Slime").y < falling.y);
		Assert.Equal(falling.x, At("Slime").x);
	}

	[Fact]
	public void BitesToZeroFellPlayerOneAndPlayerTwoRevivesHimAtHisCorpse()
	{
		PlayerOneMove.playerHealth = 20;
		Move("EnemyRat", 0, -35, 0);
		Program.Step("3");
		// The fallen player sits at y 100, where the corpse started, while the corpse takes his
		// place at -34.
		Assert.Equal(100, At("PlayerOne").y);
		Assert.NotNull(GameObject.Find("ExMark(Clone)"));
		Assert.Equal(new Vector3(0, -34, 0), At("PlayerOneCorpse"));
		Program.Step("P2Attack");
		Assert.Equal(100, At("PlayerOne").y);
		Program.Step("P2Horizontal=1 25");
		Program.Step("P2Attack 2");
		Assert.Equal(new Vector3(0, -34, 0), At("PlayerOne"));
		Assert.Equal(100, At("PlayerOneCorpse").y);
		Assert.Null(GameObject.Find("ExMark(Clone)"));
		PlayerOneMove.playerHealth = 0;
		Program.Step("");
		Assert.NotNull(GameObject.Find("ExMark(Clone)"));
	}

	[Fact]
	public void EachDoorMovesPlayerOneToTheOthersLandingPoint()
	{
		Move("PlayerOne", 39, -34, 12);
		Program.Step("");
		Assert.Equal(new Vector3(143, -34, -17), At("PlayerOne"));
		Move("PlayerOne", 143, -34, -14);
		Program.Step("");
		Assert.Equal(new Vector3(39, -34, 15), At("PlayerOne"));
	}

	[Fact]
	public void AttackNearTheSignTogglesItsDialogueAndIsIgnoredOutOfRange()
	{
		Texture dialogue = GameObject.Find("Sign").GetComponent<Sign1>().Dialogue;
		Program.Step("Attack");
		Assert.False(Drawn(dialogue));
		Move("PlayerOne", 0, -34, -5);
		Program.Step("Attack");
		Assert.True(Drawn(dialogue));
		Program.Step("Attack");
		Assert.False(Drawn(dialogue));
	}

	[Fact]
	public void EnemyAggroDrawsInRangeOnlyWithinItsRange()
	{
		Program.Step("");
		Assert.False(Drawn("In Range"));
		Move("PlayerOne", 0, -34, -8);
		Program.Step("");
		Assert.True(Drawn("In Range"));
	}
}
