// The host's part: Unity would load the battle scene and its assets and run its frames. Here the
// scene is built in code, blank placeholder assets are put at the resource paths that the scene
// loads, frames run at 30 a second, the player holds the fire button through NGUI's OnPress, and
// what happens is printed.
using System;
using System.IO;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Each Host.Step advances Time.time by this much, so the 120-second cap on the main loop
	/// allows at most 3600 frames.
	/// </summary>
	const float Frame = 1f / 30f;

	/// <summary>
	/// This is set in Main before any Place call, since Place parents each zombie under
	/// battle.enemiesRoot.
	/// </summary>
	static BattleScene battle;

	static GameObject Make(string name, Transform parent = null)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		return go;
	}

	/// <summary>A blank inactive object at a resource path, as a prefab asset.</summary>
	static GameObject Asset(string path)
	{
		// The asset is left inactive, so Host.Step gives it no Start or Update, and components
		// added to it are not woken; Awake and OnEnable run only on copies that are made active.
		GameObject go = new GameObject(Path.GetFileName(path));
		go.SetActive(false);
		Resources.Add(path, go);
		return go;
	}

	/// <summary>
	/// Zombie.Die borrows copies by resourcePath and Loot.PickUp returns them under it. With
	/// attachDistance 12 rather than the default 1.5, a drop up to 12 units from the hero starts
	/// flying to it at once, so a standing hero collects it.
	/// </summary>
	static T LootAsset<T>(string path) where T : Loot, new()
	{
		T loot = Asset(path).AddComponent<T>();
		loot.resourcePath = path;
		loot.attachDistance = 12;
		return loot;
	}

	/// <summary>
	/// With applyData set, Zombie.Init replaces these stats with the ones DataManager.Zombies gives
	/// for id. On death the zombie borrows lootCount copies of the loot prefab, each worth
	/// lootValue; for the walker that is two gold pickups of 10.
	/// </summary>
	static T ZombieAsset<T>(string path, int id, Loot loot, int lootCount, float lootValue) where T : Zombie, new()
	{
		GameObject go = Asset(path);
		T zombie = go.AddComponent<T>();
		zombie.animator = go.AddComponent<Animator>();
		zombie.id = id;
		zombie.applyData = true;
		zombie.lootObject = loot.gameObject;
		zombie.lootCount = lootCount;
		zombie.lootValue = lootValue;
		return zombie;
	}

	/// <summary>
	/// The result is an inactive template. ZombieSkill.TakeEffects copies it for each target that
	/// targetType picks (Hero gives the zombie's target, Self gives the zombie), then activates the
	/// copy and calls Activate on it.
	/// </summary>
	public static SkillEffectInstance EffectAsset<T>(string name, SkillEffectInstance.TargetType targetType, float duration) where T : SkillEffect, new()
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		SkillEffectInstance instance = go.AddComponent<SkillEffectInstance>();
		instance.effect = go.AddComponent<T>();
		instance.targetType = targetType;
		instance.duration = duration;
		return instance;
	}

	/// <summary>
	/// Init stores this call's own pool, so Die returns the zombie to it. Parenting under
	/// enemiesRoot puts the zombie in BattleScene.GetEnemies, where the hero's shots look. Init
	/// reads BattleScene.Instance.hero, so Place must run after battle.hero is set.
	/// </summary>
	static Zombie Place(string path, float x, ZombieAttackMode mode)
	{
		GameObjectPool pool = new GameObjectPool(path);
		GameObject go = pool.Borrow();
		go.transform.parent = battle.enemiesRoot;
		go.transform.position = new Vector3(x, 0);
		Zombie zombie = go.GetComponent<Zombie>();
		zombie.attackMode = mode;
		zombie.Init(pool);
		return zombie;
	}

	/// <summary>
	/// Span(-8, 8) on a skill's rangeX means the target's x offset from the zombie must lie between
	/// -8 and 8.
	/// </summary>
	static Range Span(float min, float max)
	{
		return new Range { min = min, max = max };
	}

	public static void Main()
	{
		// Assets the scene loads.
		Resources.Add(AudioManager.SpendGoldFilePath, new AudioClip { name = "SpendGold" });
		GameObject light = Asset("Prefab/Effect/WeaponLight");
		Make("Weapon", Make("Glow", light.transform).transform);
		// Hero.AttachWeapon loads each carried weapon's model from the hero's WeaponPathPrefix
		// plus the weapon's PrefabName, so those paths need an asset here.
		foreach (string weapon in new[] { "Pistol", "Rifle", "Rifle2", "Shotgun" })
			Asset("Prefab/Weapons/Boy/" + weapon);
		Loot gold = LootAsset<Loot_Gold>(Zombie.lootPrefabPath);
		Loot ammo = LootAsset<Loot_AmmoBox>("Prefab/Loot/AmmoBox");
		Loot medKit = LootAsset<Loot_MedKit>("Prefab/Loot/MedKit");
		Loot_Weapon rifle2 = LootAsset<Loot_Weapon>("Prefab/Loot/Rifle2");
		rifle2.weaponId = 202;

		// The battle scene.
		GameObject cameraObject = Make("Main Camera");
		cameraObject.AddComponent<Camera>();
		cameraObject.AddComponent<ShowFPS>();
		GameObject battleObject = Make("Battle");
		// BattleScene.PlaySound fetches this AudioSource with GetComponent each time it plays a
		// clip.
		battleObject.AddComponent<AudioSource>();
		// The battle object is active, so adding BattleScene wakes it now: Awake sets
		// BattleScene.Instance and adds the objectives' listener. That listener reads battle.quest
		// only when an event fires, so assigning the quest a few lines later is enough.
		battle = battleObject.AddComponent<BattleScene>();
		battle.enemiesRoot = Make("Enemies").transform;
		Hero hero = Make("Hero").AddComponent<Hero>();
		hero.animator = hero.gameObject.AddComponent<Animator>();
		hero.id = 1;
		// Slot 0 holds weapon 201 with 150 rounds and is fired first, because weaponIndex starts
		// at 0. Slot 1 has no ammo, so it fires only if its AmmoCapacity is 0. GetWeaponData gives
		// null for the empty slot 2.
		hero.weapons = new BattleWeapon[] { new BattleWeapon { WeaponId = 201, Ammo = 150 }, new BattleWeapon { WeaponId = 101 }, null };
		battle.hero = hero;
		GameObject questObject = Make("Quest");
		Quest quest = questObject.AddComponent<Quest>();
		QuestObjective_Kill kills = questObject.AddComponent<QuestObjective_Kill>();
		kills.target = 10;
		QuestObjective_Boss boss = questObject.AddComponent<QuestObjective_Boss>();
		boss.zombieId = 3;
		boss.target = 1;
		quest.onFinish.Add(new EventDelegate(() => Console.WriteLine("Quest finished: the battle is won! Gold " + battle.gold)));
		battle.quest = quest;
		// This listener is added after Awake's, so the objectives see each Kill before this line
		// prints the counter. Zombie.Die passes itself as the parameter, which the cast relies on.
		battle.eventBus.listeners += (type, param) => Console.WriteLine(string.Format("{0:F1}s {1}: {2} (kills {3}/{4})", Time.time, type, ((Zombie)param).name, kills.counter, kills.target));

		// The UI: fire button, GO banner and snipe line.
		GameObject fireObject = Make("FireButton");
		UI2DSprite fireSprite = fireObject.AddComponent<UI2DSprite>();
		FireButton fireButton = fireObject.AddComponent<FireButton>();
		// Hero.Update fires while the axis of this same name is above 0.
		fireButton.axisName = "Fire";
		fireButton.PressSprite = new Sprite { name = "fire_down" };
		fireButton.ReleaseSprite = new Sprite { name = "fire_up" };
		BattleGo go = Make("Go").AddComponent<BattleGo>();
		SnipeLine snipe = Make("SnipeLine").AddComponent<SnipeLine>();
		snipe.line = snipe.gameObject.AddComponent<LineRenderer>();
		snipe.startColor = new Color(1, 0, 0);

		// Zombies, with loot of each kind.
		ZombieAsset<Zombie>("Prefab/Zombies/Walker", 1, gold, 2, 10);
		ZombieAsset<ZombieUncle>("Prefab/Zombies/Uncle", 1, ammo, 1, 1);
		ZombieAsset<Zombie_Mechanic>("Prefab/Zombies/Mechanic", 2, medKit, 1, 20);
		ZombieAsset<Zombie>("Prefab/Zombies/Runner", 2, rifle2, 1, 1);
		Place("Prefab/Zombies/Walker", 0.5f, ZombieAttackMode.Attacking);
		Place("Prefab/Zombies/Walker", 9, ZombieAttackMode.Attacking);
		// This zombie stays idle until the hero is within its view range from data;
		// Zombie.UpdateBehaviour then switches it to Attacking.
		Place("Prefab/Zombies/Uncle", 5.5f, ZombieAttackMode.Idle);
		Place("Prefab/Zombies/Mechanic", 14, ZombieAttackMode.Attacking);
		Place("Prefab/Zombies/Runner", 16, ZombieAttackMode.Attacking);

		// Zombies with skills: the nurse boss freezes the hero with ice, the spawner brings runners,
		// the mech shakes the screen and the robot runs away when left alone.
		GameObject ice = Asset("Prefab/Effect/Ice");
		Make("IceAnimation", ice.transform).AddComponent<Animator>();
		// TargetType.Hero makes ZombieSkill.GetTargets choose the casting zombie's target, the
		// hero, at any distance.
		SkillEffectInstance frozen = EffectAsset<SkillEffect_Frozen>("Frozen", SkillEffectInstance.TargetType.Hero, 2);
		SkillEffect_Frozen freeze = (SkillEffect_Frozen)frozen.effect;
		freeze.targetEffectPrefab = ice;
		freeze.DelayTime = 0.5f;
		freeze.freezingTime = 1;
		freeze.rangeX = freeze.rangeY = Span(-1, 1);
		// Id 3 matches boss.zombieId.
		ZombieNurseBoss nurse = ZombieAsset<ZombieNurseBoss>("Prefab/Zombies/Nurse", 3, medKit, 1, 50);
		ZombieSkill skill1 = nurse.gameObject.AddComponent<ZombieSkill>();
		skill1.id = "skill1";
		skill1.rangeX = Span(-8, 8);
		skill1.rangeY = Span(-1, 1);
		// The nurse is placed at x 10 and the hero at 0, so the nurse must walk about 2 units into
		// the -8 to 8 range. After a cast it stands for the default castTime of 1 s, and it cannot
		// cast again for 4 s.
		skill1.cooldown = 4;
		skill1.effects = new[] { frozen };
		Zombie_Dr_Beauty_Boss spawner = ZombieAsset<Zombie_Dr_Beauty_Boss>("Prefab/Zombies/DrBeauty", 6, gold, 3, 20);
		ZombieSkill_Spawn spawn = spawner.gameObject.AddComponent<ZombieSkill_Spawn>();
		spawn.spawnZombieId = 2;
		spawn.count = 2;
		spawn.cooldown = 6;
		spawn.rangeX = Span(-10, 10);
		spawn.rangeY = Span(-1, 1);
		// Instantiate copies children and points the copied field at the copy's own child, so each
		// spawner gets its own spawn point 1 unit along x.
		spawn.spawnPosition = Make("SpawnPoint", spawner.transform).transform;
		spawn.spawnPosition.localPosition = new Vector3(1, 0);
		ZombieSkill_Shake shake = ZombieAsset<ZombieMech>("Prefab/Zombies/Mech", 5, ammo, 1, 1).gameObject.AddComponent<ZombieSkill_Shake>();
		shake.rangeX = Span(-6, 6);
		shake.rangeY = Span(-1, 1);
		SmallRobots robot = ZombieAsset<SmallRobots>("Prefab/Zombies/Robot", 4, gold, 1, 5);
		robot.MoveSound = new AudioClip { name = "RobotStep" };
		ZombieSkill_RunAway runAway = robot.gameObject.AddComponent<ZombieSkill_RunAway>();
		runAway.rangeX = Span(-3, 3);
		runAway.rangeY = Span(-1, 1);
		runAway.effects = new[] { EffectAsset<SkillEffect_RunAway>("RunAway", SkillEffectInstance.TargetType.Self, 1) };
		Zombie nurseBoss = Place("Prefab/Zombies/Nurse", 10, ZombieAttackMode.Attacking);
		Place("Prefab/Zombies/DrBeauty", 11, ZombieAttackMode.Attacking);
		Place("Prefab/Zombies/Mech", 13, ZombieAttackMode.Attacking);
		Place("Prefab/Zombies/Robot", 18, ZombieAttackMode.Attacking);

		Util.ShowRect(hero.transform.position, new Vector2(0, 9), new Vector2(-0.5f, 0.5f));
		// The first step runs Start on every active behaviour, so the hero loads its data and
		// weapon before the button is pressed.
		Host.Step(Frame);
		go.ShowGo();
		Console.WriteLine("GO banner shown: " + go.gameObject.activeSelf);
		fireObject.SendMessage("OnPress", true);
		SimInput.SetAxis("Fire1", 1);
		Host.Step(Frame);
		Console.WriteLine("Fire pressed: sprite " + fireSprite.sprite2D.name + ", Fire axis " + SimInput.GetAxis("Fire") + ", snipe line from " + snipe.line.GetPosition(0));

		// Each of these holds the last frame's reading, so a line is printed only on a change.
		bool goShown = true, snipeFaded = false, frozenHero = false;
		ZombieSkill casting = null;
		float life = hero.lifeMax;
		int enemies = battle.GetEnemies().Length;
		while (!quest.isFinished && Time.time < 120)
		{
			Host.Step(Frame);
			if (goShown && !go.gameObject.activeSelf)
				Console.WriteLine(string.Format("{0:F1}s GO banner hidden", Time.time));
			goShown = go.gameObject.activeSelf;
			if (!snipeFaded && snipe.isFadeOut)
			{
				snipeFaded = true;
				SimInput.SetAxis("Fire1", 0);
				Console.WriteLine(string.Format("{0:F1}s Snipe line reached {1} and fades", Time.time, snipe.line.GetPosition(1)));
			}
			if (SimInput.GetAxis("Fire") == 0)
			{
				Console.WriteLine(string.Format("{0:F1}s Weapon switched to {1}: fire pressed again", Time.time, hero.GetWeaponData(hero.weaponIndex).Name));
				fireObject.SendMessage("OnPress", true);
			}
			if (nurseBoss.castingSkill != casting)
				Console.WriteLine(string.Format("{0:F1}s Nurse boss {1} at x {2:F2}", Time.time, casting == null ? "casts skill1, backs away" : "ends skill1", nurseBoss.transform.position.x));
			casting = nurseBoss.castingSkill;
			// ActualMoveSpeed is 0 while the hero's freeze time lasts, provided its data speed is
			// nonzero.
			if (frozenHero != (hero.ActualMoveSpeed == 0))
				Console.WriteLine(string.Format("{0:F1}s Hero {1}", Time.time, frozenHero ? "thaws" : "frozen by the ice"));
			frozenHero = hero.ActualMoveSpeed == 0;
			if (hero.life != life)
				Console.WriteLine(string.Format("{0:F1}s Hero life {1:F0}/{2}", Time.time, hero.life, hero.lifeMax));
			life = hero.life;
			// GetEnemies counts only active characters under enemiesRoot, so the count falls when
			// a zombie's object stops being active.
			if (battle.GetEnemies().Length != enemies)
				Console.WriteLine(string.Format("{0:F1}s Enemies left: {1}; gold {2}, ammo {3}", Time.time, battle.GetEnemies().Length, battle.gold, hero.weapons[hero.weaponIndex].Ammo));
			enemies = battle.GetEnemies().Length;
		}
		fireObject.SendMessage("OnPress", false);
		Host.Step(Frame);
		Console.WriteLine("Fire released: sprite " + fireSprite.sprite2D.name + ", Fire axis " + SimInput.GetAxis("Fire"));
	}
}
