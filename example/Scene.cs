// The scene that the game's Unity scene file would hold, built in code; art is a blank placeholder.
using UnityEngine;

/// <summary>
/// Builds the running scene: every script of src/ attached and its public fields set. Prefabs stay
/// out of the scene; only their clones run.
/// </summary>
public static class Scene
{
	public static void Build()
	{
		Place("Main", 0, 0, 0).AddComponent<MainScript>();
		Place("Main Camera", 0, -19, -17).AddComponent<Camera>();

		GameObject playerOne = Body("PlayerOne", 0, -34, 0);
		GameObject playerTwo = Body("PlayerTwo", 0, -34, 4);
		GameObject corpse = Place("PlayerOneCorpse", 0, 100, 0);

		PlayerOneMove one = playerOne.AddComponent<PlayerOneMove>();
		one.movementSpeed = 0.1f;
		one.animationSpeed = 0.1f;
		one.hatchetModel = Prefab("Hatchet");
		one.hatchetModel.AddComponent<HatchetScript>();
		one.exMark = new GameObject("ExMark");
		one.fallenModel = corpse;

		PlayerTwoMove two = playerTwo.AddComponent<PlayerTwoMove>();
		two.movementSpeed = 0.1f;
		two.animationSpeed = 0.1f;
		two.hatchetModel = Prefab("HatchetTwo");
		two.hatchetModel.AddComponent<HatchetScriptTwo>();

		P1Corpse revival = corpse.AddComponent<P1Corpse>();
		revival.playerOne = playerOne;
		revival.playerTwo = playerTwo;
		P2Corpse otherCorpse = Place("PlayerTwoCorpse", 0, 100, 0).AddComponent<P2Corpse>();
		otherCorpse.playerOne = playerOne;
		otherCorpse.playerTwo = playerTwo;

		RatBehaviour rat = Body("EnemyRat", -12, -35, 0).AddComponent<RatBehaviour>();
		rat.playerOne = playerOne;
		rat.aggroRange = 6;
		rat.BloodSplat = new GameObject("BloodSplat");
		SlimeBehaviour slime = Body("Slime", 12, -35, 0).AddComponent<SlimeBehaviour>();
		slime.playerOne = playerOne;
		slime.aggroRange = 6;
		enemyAggro aggro = Place("EnemyAggro", 0, -35, -12).AddComponent<enemyAggro>();
		aggro.playerOne = playerOne;
		aggro.aggroRange = 6;

		Sign1 sign = Place("Sign", 0, -34, -6).AddComponent<Sign1>();
		sign.playerOne = playerOne;
		sign.Dialogue = new Texture2D(1, 1) { name = "Dialogue" };

		Place("House1OutsideDoor", 39, -34, 12).AddComponent<Collider>().isTrigger = true;
		Place("House1InsideDoor", 143, -34, -14).AddComponent<Collider>().isTrigger = true;
	}

	private static GameObject Place(string name, float x, float y, float z)
	{
		GameObject thing = new GameObject(name);
		thing.transform.position = new Vector3(x, y, z);
		Engine.objects.Add(thing);
		return thing;
	}

	/// <summary>
	/// A player or an enemy: a body, a white sprite and a collider two units tall.
	/// </summary>
	private static GameObject Body(string name, float x, float y, float z)
	{
		GameObject thing = Place(name, x, y, z);
		thing.AddComponent<Rigidbody>();
		thing.AddComponent<Renderer>().material.SetColor("_Color", new Color(1, 1, 1, 1));
		thing.AddComponent<Collider>().size = new Vector3(1, 2, 1);
		return thing;
	}

	private static GameObject Prefab(string name)
	{
		GameObject prefab = new GameObject(name);
		prefab.AddComponent<Collider>();
		return prefab;
	}
}
