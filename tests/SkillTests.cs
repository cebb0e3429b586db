/*
 * Exercises zombie skills and their effects inside a fresh Battle, moving time with Host.Step and
 * Battle.Run. Effect builds an effect instance whose asset is named after the effect type, and
 * Skill attaches a ZombieSkill to a zombie with a symmetric x range. The tests check effect
 * lifecycles, the stat changes each effect makes, and how zombies cast, target, spawn and move.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Counts each lifecycle callback so a test can see how often an instance drives its effect.
/// </summary>
public class CountingEffect : SkillEffect
{
	public int activations, updates, ticks, deactivations;

	public override void OnActivate(Character source, Character target) { activations++; }
	public override void OnUpdate(Character target) { updates++; }
	public override void OnTick(Character target) { ticks++; }
	public override void OnDeactivate(Character source, Character target) { deactivations++; }
}

public class SkillTests
{
	/// <summary>
	/// Uses the effect type's name as the asset name; target type and duration default to Hero and
	/// 1 second.
	/// </summary>
	static SkillEffectInstance Effect<T>(SkillEffectInstance.TargetType targetType = SkillEffectInstance.TargetType.Hero, float duration = 1) where T : SkillEffect, new()
	{
		return Program.EffectAsset<T>(typeof(T).Name, targetType, duration);
	}

	/// <summary>
	/// The range is a half-width on x, so 3 gives -3 to 3; y always spans -1 to 1.
	/// </summary>
	static T Skill<T>(Zombie zombie, float range, params SkillEffectInstance[] effects) where T : ZombieSkill, new()
	{
		T skill = zombie.gameObject.AddComponent<T>();
		skill.rangeX = Battle.Span(-range, range);
		skill.rangeY = Battle.Span(-1, 1);
		skill.effects = effects;
		return skill;
	}

	[Fact]
	public void EffectInstanceRunsItsEffectForItsDuration()
	{
		using (Battle battle = new Battle())
		{
			Zombie zombie = battle.Enemy<Zombie>(3);
			SkillEffectInstance instance = Effect<CountingEffect>();
			instance.gameObject.SetActive(true);
			instance.sourceAnimationParameter = "cast";
			instance.targetAnimationParameter = "hit";
			instance.tickInterval = 0.5f;
			instance.Activate(zombie, battle.hero);
			Assert.True(zombie.animator.GetBool("cast") && battle.hero.animator.GetBool("hit"));
			CountingEffect effect = (CountingEffect)instance.effect;
			// Three steps reach 0.75 s: one activation, one update per step, a single tick at 0.5
			// and no deactivation yet within the 1 s duration.
			for (int i = 0; i < 3; i++)
				Host.Step(0.25f);
			Assert.Equal(new[] { 1, 3, 1, 0 }, new[] { effect.activations, effect.updates, effect.ticks, effect.deactivations });
			// The fourth step reaches the 1 s duration, so the effect is deactivated once, both
			// animator flags are cleared and the instance object is turned off.
			Host.Step(0.25f);
			Assert.Equal(1, effect.deactivations);
			Assert.False(zombie.animator.GetBool("cast") || battle.hero.animator.GetBool("hit"));
			Assert.False(instance.gameObject.activeInHierarchy);
		}
	}

	[Fact]
	public void EffectsChangeTheirTargets()
	{
		using (Battle battle = new Battle())
		{
			Zombie zombie = battle.Enemy<Zombie>(2, 100);
			zombie.damage = 20;
			Host.Step(0.1f);
			SkillEffect_Damage damage = (SkillEffect_Damage)Effect<SkillEffect_Damage>().effect;
			damage.damageScale = 1.5f;
			// OnActivate and OnTick each hit the hero with the zombie's damage of 20 scaled by
			// 1.5.
			damage.OnActivate(zombie, battle.hero);
			damage.OnTick(battle.hero);
			damage.OnActivate(battle.hero, zombie);
			Assert.Equal(new[] { 140f, 90f }, new[] { battle.hero.life, zombie.life });

			SkillEffect_DamageCorrection correction = (SkillEffect_DamageCorrection)Effect<SkillEffect_DamageCorrection>().effect;
			correction.damageScaleCorrection = 0.5f;
			// A correction of 0.5 raises the zombie's scale from 1 to 1.5, and deactivation
			// restores 1.
			correction.OnActivate(zombie, zombie);
			Assert.Equal(1.5f, zombie.damageScale);
			correction.OnDeactivate(zombie, zombie);
			Assert.Equal(1f, zombie.damageScale);

			SkillEffect_Heal heal = (SkillEffect_Heal)Effect<SkillEffect_Heal>().effect;
			heal.lifeScale = 0.1f;
			heal.OnActivate(zombie, zombie);
			// At full life the tick leaves 100, so healing doesn't lift life above it; from 50,
			// one tick restores 30.
			heal.OnTick(zombie);
			Assert.Equal(100f, zombie.life);
			zombie.life = 50;
			heal.OnTick(zombie);
			Assert.Equal(80f, zombie.life);

			SkillEffect_MoveSpeed slow = (SkillEffect_MoveSpeed)Effect<SkillEffect_MoveSpeed>().effect;
			SkillEffect_MoveSpeed second = (SkillEffect_MoveSpeed)Effect<SkillEffect_MoveSpeed>().effect;
			// Two move-speed instances active together give a scale of 1.5; deactivating both, in
			// reverse order, returns it to 1.
			slow.OnActivate(zombie, zombie);
			second.OnActivate(zombie, zombie);
			Assert.Equal(1.5f, zombie.moveSpeedScale);
			second.OnDeactivate(zombie, zombie);
			slow.OnDeactivate(zombie, zombie);
			Assert.Equal(1f, zombie.moveSpeedScale);
		}
	}

	[Fact]
	public void RunAwayEffectSpeedsUpAndCarriesItsObjectAwayFromTheHero()
	{
		using (Battle battle = new Battle())
		{
			Zombie zombie = battle.Enemy<Zombie>(2);
			SkillEffectInstance instance = Effect<SkillEffect_RunAway>(SkillEffectInstance.TargetType.Self);
			instance.transform.position = zombie.transform.position;
			instance.gameObject.SetActive(true);
			instance.Activate(zombie, zombie);
			Assert.Equal(1.5f, zombie.ActualMoveSpeed);
			Host.Step(0.5f);
			// 2.75 is the starting x of 2 plus 1.5 × 0.5, as the instance moves at the boosted
			// speed for half a second.
			Assert.Equal(2.75f, instance.transform.position.x, 3);
			Host.Step(0.5f);
			// After the 1 s duration, the speed scale is back to 1.
			Assert.Equal(1f, zombie.moveSpeedScale);
		}
	}

	[Fact]
	public void FrozenEffectPutsIceAtTheTargetAndFreezesItInRange()
	{
		using (Battle battle = new Battle())
		{
			GameObject ice = Battle.Asset("Ice");
			// The child Animator lets the test read the IceBoom flag on the spawned copy.
			new GameObject("IceAnimation").AddComponent<Animator>().transform.parent = ice.transform;
			SkillEffectInstance instance = Effect<SkillEffect_Frozen>(SkillEffectInstance.TargetType.Hero, 2);
			SkillEffect_Frozen frozen = (SkillEffect_Frozen)instance.effect;
			frozen.targetEffectPrefab = ice;
			frozen.DelayTime = 0.5f;
			frozen.freezingTime = 0.5f;
			frozen.rangeX = frozen.rangeY = Battle.Span(-1, 1);
			battle.hero.transform.position = new Vector3(3, 1);
			instance.gameObject.SetActive(true);
			Host.Step(0.25f);
			instance.Activate(battle.Enemy<Zombie>(5), battle.hero);
			// Child 0 of enemiesRoot is the zombie just created, so the ice copy is child 1,
			// placed at the hero's x and y with z 1000.
			GameObject iceEffect = battle.scene.enemiesRoot.GetChild(1).gameObject;
			Assert.Equal(new Vector3(3, 1, 1000), iceEffect.transform.position);
			Assert.True(iceEffect.GetComponentInChildren<Animator>().GetBool("IceBoom"));
			// At 0.75 s after activation the hero still moves at 3; by 1 s, with DelayTime and
			// freezingTime each 0.5, it is frozen to 0.
			for (int i = 0; i < 3; i++)
				Host.Step(0.25f);
			Assert.Equal(3, battle.hero.ActualMoveSpeed);
			Host.Step(0.25f);
			Assert.Equal(0, battle.hero.ActualMoveSpeed);
			battle.Run(2);
			Assert.False(iceEffect.activeSelf);
			Assert.Null(iceEffect.transform.parent);
			// With no prefab or ranges set, activation freezes nothing and the hero keeps speed 3.
			SkillEffectInstance bare = Effect<SkillEffect_Frozen>(SkillEffectInstance.TargetType.Hero, 2);
			((SkillEffect_Frozen)bare.effect).DelayTime = 0.5f;
			bare.gameObject.SetActive(true);
			bare.Activate(battle.Enemy<Zombie>(5), battle.hero);
			battle.Run(1);
			Assert.Equal(3, battle.hero.ActualMoveSpeed);
		}
	}

	[Fact]
	public void ZombieCastsItsSkillThenEndsItAndShakesTheScreen()
	{
		using (Battle battle = new Battle())
		{
			Zombie mech = battle.Enemy<ZombieMech>(2);
			ZombieSkill_Shake shake = Skill<ZombieSkill_Shake>(mech, 3);
			shake.castTime = 0.5f;
			shake.shakeAmplitude = 0.5f;
			Transform camera = Camera.main.transform;
			// One 0.1 s step starts the cast, and by the next step the camera has moved off zero.
			Host.Step(0.1f);
			Assert.Same(shake, mech.castingSkill);
			Host.Step(0.1f);
			Assert.NotEqual(Vector3.zero, camera.position);
			// The 0.5 s cast is over after 0.5 s more; after another 0.6 s the camera is back at
			// zero and no new cast has begun.
			battle.Run(0.5f);
			Assert.Null(mech.castingSkill);
			battle.Run(0.6f);
			Assert.Equal(Vector3.zero, camera.position);
			Assert.Null(mech.castingSkill);
		}
	}

	[Fact]
	public void SkillTakesEffectsOnTheTargetsItsEffectsName()
	{
		using (Battle battle = new Battle())
		{
			Zombie caster = battle.Enemy<Zombie>(2, 100);
			Zombie near = battle.Enemy<Zombie_Mechanic>(3, 100), far = battle.Enemy<Zombie_Dr_Beauty_Boss>(9, 100);
			// Zeroed so that these targets' own attacks can't change the hero's life.
			near.damage = far.damage = 0;
			Host.Step(0.1f);
			SkillEffectInstance area = Effect<SkillEffect_Damage>(SkillEffectInstance.TargetType.Area);
			SkillEffectInstance both = Effect<SkillEffect_Damage>(SkillEffectInstance.TargetType.Both);
			((SkillEffect_Damage)area.effect).damageScale = ((SkillEffect_Damage)both.effect).damageScale = 1;
			// The far zombie at x 9 lies outside the ±3 range and keeps 100, while near and caster
			// each end at 90.
			Skill<ZombieSkill>(caster, 3, area, both).TakeEffects();
			Assert.Equal(new[] { 180f, 90f, 90f, 100f }, new[] { battle.hero.life, caster.life, near.life, far.life });
		}
	}

	[Fact]
	public void RunAwayIsCastOnlyWhenNoOtherZombieIsNearTheHero()
	{
		using (Battle battle = new Battle())
		{
			SmallRobots robot = battle.Enemy<SmallRobots>(2);
			ZombieSkill_RunAway runAway = Skill<ZombieSkill_RunAway>(robot, 3);
			Assert.True(runAway.CanCast());
			// A second zombie at x -1 blocks the cast; once 100 damage kills it, the cast is
			// allowed again.
			Zombie guard = battle.Enemy<Zombie>(-1);
			guard.gameObject.name = robot.gameObject.name;
			Host.Step(0.1f);
			Assert.False(runAway.CanCast());
			guard.TakeDamage(100, 0);
			Assert.True(runAway.CanCast());
		}
	}

	[Fact]
	public void SpawnBringsZombiesFromOnePoolWithLootAndAttacking()
	{
		using (Battle battle = new Battle())
		{
			Battle.Asset("Prefab/Zombies/Runner").AddComponent<Zombie>();
			Battle.Asset(Zombie.lootPrefabPath).AddComponent<Loot_Gold>();
			GameObject go = new GameObject("Spawner");
			// The object stays inactive until the zombie and skill are configured, so Unity's
			// Awake and OnEnable see the final setup.
			go.SetActive(false);
			go.transform.parent = battle.scene.enemiesRoot;
			Zombie spawner = go.AddComponent<Zombie_Dr_Beauty_Boss>();
			ZombieSkill_Spawn spawn = Skill<ZombieSkill_Spawn>(spawner, 10);
			spawn.spawnZombieId = 2;
			spawn.count = 3;
			go.SetActive(true);
			spawner.Init(null);
			Host.Step(0.1f);
			Zombie[] spawned = battle.scene.GetEnemies().OfType<Zombie>().Where(z => z != spawner).ToArray();
			Assert.Equal(3, spawned.Length);
			Assert.All(spawned, z => Assert.Equal(new object[] { 2, ZombieAttackMode.Attacking, 1, Zombie.lootPrefabPath, 30f },
				new object[] { z.id, z.attackMode, z.lootCount, z.lootObject.GetComponent<Loot>().resourcePath, z.lifeMax }));
			// With no spawnPosition yet, spawns land within the skill's ±10 x range.
			Assert.All(spawned, z => Assert.InRange(z.transform.position.x, -10, 10));
			spawned[0].TakeDamage(100, 0);
			spawn.spawnPosition = new GameObject("Point").transform;
			spawn.spawnPosition.position = new Vector3(7, 0);
			spawn.TakeEffects();
			// With the point at x 7, the second cast places all three there; 6 children, not 7,
			// mean the killed zombie's object is not left as an extra child.
			Assert.Equal(3, battle.scene.GetEnemies().Count(z => z.transform.position.x == 7));
			Assert.Equal(6, battle.scene.enemiesRoot.childCount);
		}
	}

	[Fact]
	public void NurseBossBacksAwayWhileCastingSkill1()
	{
		using (Battle battle = new Battle())
		{
			ZombieNurseBoss nurse = battle.Enemy<ZombieNurseBoss>(3);
			ZombieSkill skill = Skill<ZombieSkill>(nurse, 5);
			skill.id = "skill1";
			// Starting at x 3 with skill1 in range, the nurse backs 0.5 away in 0.5 s, then moves
			// back below 3.5.
			battle.Run(0.5f);
			Assert.Equal(3.5f, nurse.transform.position.x, 3);
			battle.Run(1);
			Assert.True(nurse.transform.position.x < 3.5f);
		}
	}

	[Fact]
	public void ZombieKindsFightAsZombiesAndRobotsSoundWhileClosingIn()
	{
		using (Battle battle = new Battle())
		{
			// Three kinds at x 0.5 hit the hero within the first 0.1 s step, leaving 170.
			battle.Enemy<ZombieMech>(0.5f);
			battle.Enemy<Zombie_Mechanic>(0.5f);
			battle.Enemy<Zombie_Dr_Beauty_Boss>(0.5f);
			SmallRobots robot = battle.Enemy<SmallRobots>(20);
			robot.MoveSound = new AudioClip { name = "RobotStep" };
			Host.Step(0.1f);
			Assert.Equal(170, battle.hero.life);
			// Over 3.4 s, the distant robot plays its step sound three times as it closes in.
			battle.Run(3.4f);
			Assert.Equal(3, battle.Output.Split('\n').Count(l => l.Contains("Sound: RobotStep")));
		}
	}
}
