/*
 * Builds a small battle scene for each test and undoes what it changes in shared static state. The
 * constructor clears Host, seeds Random with 1, zeroes the Fire axis, replaces
 * GameRunningData.Instance and sends console output into a buffer that Output exposes, so tests
 * can assert on logged lines. Dispose restores the console and zeroes Fire again. Asset, Drop and
 * Enemy add prefabs, loot and zombies, and Run advances the clock.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A fresh scene for each test: camera, battle, hero, enemies root and a quest, joined as the
/// example joins them.
/// </summary>
public class Battle : IDisposable
{
	public BattleScene scene;
	public Hero hero;
	public Quest quest;
	private StringWriter _output = new StringWriter();
	private TextWriter _console = Console.Out;

	public Battle()
	{
		Host.Clear();
		UnityEngine.Random.InitState(1);
		SimInput.SetAxis("Fire", 0);
		GameRunningData.Instance = new GameRunningData();
		Console.SetOut(_output);
		GameObject camera = new GameObject("Camera");
		camera.AddComponent<Camera>();
		camera.AddComponent<ShowFPS>();
		scene = new GameObject("Battle").AddComponent<BattleScene>();
		scene.gameObject.AddComponent<AudioSource>();
		scene.enemiesRoot = new GameObject("Enemies").transform;
		hero = new GameObject("Hero").AddComponent<Hero>();
		hero.animator = hero.gameObject.AddComponent<Animator>();
		hero.id = 1;
		// Weapon 201 starts with 3 rounds, so a held Fire empties it after three shots; the null
		// entry is an empty slot.
		hero.weapons = new BattleWeapon[] { new BattleWeapon { WeaponId = 201, Ammo = 3 }, null };
		scene.hero = hero;
		quest = new GameObject("Quest").AddComponent<Quest>();
		scene.quest = quest;
		Asset("Prefab/Weapons/Boy/Rifle");
		Asset("Prefab/Weapons/Boy/Rifle2");
		Asset("Prefab/Weapons/Boy/Shotgun");
		Asset("Prefab/Weapons/Boy/Pistol");
		Asset("Prefab/Weapons/Girl/Rifle");
	}

	public string Output { get { return _output.ToString(); } }

	public static GameObject Asset(string path)
	{
		// Named after the last path segment, so "Prefab/Weapons/Boy/Shotgun" yields an object
		// named "Shotgun", whose copies the tests look up as "Shotgun(Clone)".
		GameObject go = new GameObject(Path.GetFileName(path));
		go.SetActive(false);
		Resources.Add(path, go);
		return go;
	}

	/// <summary>Loot of type T lying at x, picked up by the hero once it is near.</summary>
	public T Drop<T>(float x, float value) where T : Loot, new()
	{
		T loot = new GameObject(typeof(T).Name).AddComponent<T>();
		loot.transform.position = new Vector3(x, 0);
		loot.value = value;
		return loot;
	}

	public void Run(float seconds)
	{
		// Time advances in fixed 0.1 s steps, about ten for Run(1), so timings asserted in tests
		// are only as fine as one step.
		for (float t = 0; t < seconds; t += 0.1f)
			Host.Step(0.1f);
	}

	public T Enemy<T>(float x, float life = 30) where T : Zombie, new()
	{
		GameObject go = new GameObject(typeof(T).Name);
		go.transform.parent = scene.enemiesRoot;
		go.transform.position = new Vector3(x, 0);
		T zombie = go.AddComponent<T>();
		zombie.animator = go.AddComponent<Animator>();
		zombie.lifeMax = life;
		zombie.attackMode = ZombieAttackMode.Attacking;
		// With a null pool, such a zombie is simply deactivated when it dies, as a later test
		// checks.
		zombie.Init(null);
		return zombie;
	}

	public static Range Span(float min, float max)
	{
		return new Range { min = min, max = max };
	}

	public void Dispose()
	{
		Console.SetOut(_console);
		SimInput.SetAxis("Fire", 0);
	}
}
