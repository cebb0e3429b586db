/*
 * Plays short battles in a Battle fixture and checks the outcomes. Each test sets up the hero,
 * loot, zombies or quest objectives, advances time with Run or Host.Step, then asserts on gold,
 * ammo, life, positions, pool counts, objective counters or the captured console.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class BattleTests
{
	[Fact]
	public void GoldIsDrawnInSurviveQuestsAndAddsWithTalent()
	{
		using (Battle battle = new Battle())
		{
			battle.hero.id = 4;
			battle.hero.weapons = new BattleWeapon[] { new BattleWeapon { WeaponId = 201 } };
			battle.quest.gameObject.AddComponent<QuestObjective_Survive>().target = 1000;
			Resources.Add(AudioManager.SpendGoldFilePath, new AudioClip { name = "SpendGold" });
			// Lying 50 units away, the coin is not yet collected after 5 s but is after 7 s, so it
			// is drawn toward the hero; value 50 arrives as 60, matching 50 × (1 + 0.2) with hero
			// 4's SkillParameter of 0.2.
			Loot_Gold gold = battle.Drop<Loot_Gold>(50, 50);
			battle.Run(5);
			Assert.Equal(0, battle.scene.gold);
			battle.Run(2);
			Assert.Equal(60, battle.scene.gold);
			Assert.Equal(60, GameRunningData.Instance.GoldSize);
			Assert.Contains("Sound: SpendGold", battle.Output);
			Assert.False(gold.gameObject.activeInHierarchy);
			Loot_Gold far = battle.Drop<Loot_Gold>(50, 50);
			// With no objectives left, a second coin at the same spot stays at x 50, so without a
			// survive objective gold is not pulled.
			battle.quest.objectives = new QuestObjective[0];
			battle.Run(3);
			Assert.Equal(50, far.transform.position.x);
		}
	}

	[Fact]
	public void AmmoBoxAndMedKitFollowTheHerosTalent()
	{
		using (Battle battle = new Battle())
		{
			battle.hero.id = 3;
			battle.hero.weapons = new BattleWeapon[] { new BattleWeapon { WeaponId = 201, Ammo = 3 }, new BattleWeapon { WeaponId = 101 }, null };
			// The box lands where the hero stands and is taken within one step; the first weapon
			// goes from 3 to 48 rounds while weapon 101 stays at 0.
			battle.Drop<Loot_AmmoBox>(0, 0);
			battle.Run(0.1f);
			Assert.Equal(new[] { 48, 0 }, battle.hero.weapons.Take(2).Select(w => w.Ammo));
			battle.hero.id = 6;
			battle.hero.life = 10;
			battle.Drop<Loot_MedKit>(1, 0);
			battle.Run(0.3f);
			// Hero 6's medkit: 10 + 180 × 0.26 = 56.8 life, compared to three decimals.
			Assert.Equal(10 + 180 * 0.26f, battle.hero.life, 3);
		}
	}

	[Fact]
	public void WeaponLootUpgradesRefillsOrFillsTheHighestEmptySlot()
	{
		using (Battle battle = new Battle())
		{
			Transform glow = new GameObject("Glow").transform;
			// The weapon-light prefab nests Glow, then Weapon; the loot puts its weapon model
			// under Weapon, where the lookup below finds it.
			glow.parent = Battle.Asset("Prefab/Effect/WeaponLight").transform;
			new GameObject("Weapon").transform.parent = glow;
			battle.hero.weapons = new BattleWeapon[] { new BattleWeapon { WeaponId = 201, Ammo = 3 }, null, null };
			battle.hero.weaponIndex = 0;
			Loot_Weapon shotgun = battle.Drop<Loot_Weapon>(1, 2);
			shotgun.weaponId = 301;
			Host.Step(0.1f);
			Transform model = shotgun.transform.GetChild(0).GetChild(0).Find("Weapon").GetChild(0);
			Assert.Equal("Shotgun(Clone)", model.name);
			battle.Run(1);
			// Shotgun 301 fills slot 2, the highest empty one, with 16 rounds and becomes the
			// current weapon.
			Assert.Equal(new object[] { 301, 16, 2 }, new object[] { battle.hero.weapons[2].WeaponId, battle.hero.weapons[2].Ammo, battle.hero.weaponIndex });
			SimInput.SetAxis("Fire", 1);
			// Taken while Fire is held: 202 replaces 201 in slot 0 with 33 rounds, becomes
			// current, resets Fire to 0 and attaches a Rifle2 model to the hero.
			battle.Drop<Loot_Weapon>(0, 1).weaponId = 202;
			Host.Step(0.1f);
			Assert.Equal(new object[] { 202, 33, 0, 0f }, new object[] { battle.hero.weapons[0].WeaponId, battle.hero.weapons[0].Ammo, battle.hero.weaponIndex, SimInput.GetAxis("Fire") });
			Assert.NotNull(battle.hero.transform.Find("Rifle2(Clone)"));
			// A weapon weaker than the one held adds ammo instead: 33 + 30 = 63, matching weapon
			// 201's AmmoCapacity of 30.
			battle.Drop<Loot_Weapon>(0, 1).weaponId = 201;
			Host.Step(0.1f);
			Assert.Equal(new object[] { 202, 63 }, new object[] { battle.hero.weapons[0].WeaponId, battle.hero.weapons[0].Ammo });
			// With no empty slot and no matching weapon, the shotgun is not taken.
			battle.hero.weapons = new BattleWeapon[] { battle.hero.weapons[0], new BattleWeapon { WeaponId = 101 } };
			battle.Drop<Loot_Weapon>(0, 1).weaponId = 301;
			Host.Step(0.1f);
			Assert.Equal(new[] { 202, 101 }, battle.hero.weapons.Select(w => w.WeaponId));
		}
	}

	[Fact]
	public void HeroHitsZombiesAheadInRangeOncePerCooldownWhileAmmoLasts()
	{
		using (Battle battle = new Battle())
		{
			Zombie[] zombies = new[] { battle.Enemy<Zombie>(5, 1000), battle.Enemy<Zombie>(-3, 1000), battle.Enemy<Zombie>(12, 1000) };
			foreach (Zombie zombie in zombies)
				zombie.target = null;
			SimInput.SetAxis("Fire", 1);
			// Three steps spend two rounds (3 to 1) and the zombie at x 5 loses 16 to 20, about 8
			// to 10 per hit; ranges absorb random damage.
			battle.Run(0.3f);
			Assert.Equal(1, battle.hero.weapons[0].Ammo);
			Assert.InRange(zombies[0].life, 1000 - 20, 1000 - 16);
			battle.Run(1);
			// The third round empties the weapon, 24 to 30 lost in all; zombies behind at x -3 and
			// too far at x 12 are untouched.
			Assert.Equal(0, battle.hero.weapons[0].Ammo);
			Assert.InRange(zombies[0].life, 1000 - 30, 1000 - 24);
			Assert.Equal(new[] { 1000f, 1000f }, zombies.Skip(1).Select(z => z.life));
		}
	}

	[Fact]
	public void IdleZombieWakesWhenTheHeroComesNear()
	{
		using (Battle battle = new Battle())
		{
			Zombie zombie = battle.Enemy<Zombie>(4);
			zombie.attackMode = ZombieAttackMode.Idle;
			zombie.viewRange = 3;
			// The distance of 4 exceeds viewRange 3, so the zombie neither wakes nor moves; with
			// the hero at x 2 the distance drops to 2.
			battle.Run(1);
			Assert.Equal(new object[] { ZombieAttackMode.Idle, 4f }, new object[] { zombie.attackMode, zombie.transform.position.x });
			battle.hero.transform.position = new Vector3(2, 0);
			battle.Run(0.2f);
			Assert.Equal(ZombieAttackMode.Attacking, zombie.attackMode);
		}
	}

	[Fact]
	public void ZombiesCloseInAndHitEveryAttackInterval()
	{
		using (Battle battle = new Battle())
		{
			Zombie zombie = battle.Enemy<Zombie>(3);
			zombie.damageScale = 2;
			// By 1.5 s the zombie has walked from x 3 to about 1.5 without hitting; one hit of 20
			// lands by 2.3 s, none more by 3.0 s, the next by 3.4 s.
			battle.Run(1.5f);
			Assert.Equal(200, battle.hero.life);
			Assert.InRange(zombie.transform.position.x, 1.3f, 1.7f);
			battle.Run(0.8f);
			Assert.Equal(180, battle.hero.life);
			battle.Run(0.7f);
			Assert.Equal(180, battle.hero.life);
			battle.Run(0.4f);
			Assert.Equal(160, battle.hero.life);
		}
	}

	[Fact]
	public void ZombieDiesAtZeroDropsLootAndGoesBackToItsPool()
	{
		using (Battle battle = new Battle())
		{
			QuestObjective_Kill kills = battle.quest.gameObject.AddComponent<QuestObjective_Kill>();
			kills.target = 5;
			Loot_Gold gold = Battle.Asset("Prefab/Loot/Gold").AddComponent<Loot_Gold>();
			gold.resourcePath = "Prefab/Loot/Gold";
			Zombie prefab = Battle.Asset("Prefab/Zombies/Walker").AddComponent<Zombie>();
			prefab.lootObject = gold.gameObject;
			prefab.lootCount = 2;
			prefab.lootValue = 7;
			GameObjectPool pool = new GameObjectPool("Prefab/Zombies/Walker");
			Zombie zombie = pool.Borrow().GetComponent<Zombie>();
			zombie.transform.parent = battle.scene.enemiesRoot;
			zombie.transform.position = new Vector3(30, 0);
			zombie.id = 1;
			// With applyData set, 39 damage leaves it alive and 5 more brings life to exactly 0.
			zombie.applyData = true;
			zombie.Init(pool);
			Host.Step(0.1f);
			zombie.TakeDamage(39, 0);
			Assert.False(zombie.Dying);
			zombie.TakeDamage(5, 0);
			// Death deactivates it, hands it back so BorrowedCount is 0, and adds 1 to the kill
			// counter.
			Assert.Equal(new object[] { 0f, true, false, 0, 1f }, new object[] { zombie.life, zombie.Dying, zombie.gameObject.activeSelf, pool.BorrowedCount, kills.counter });
			battle.hero.transform.position = new Vector3(30, 0);
			battle.Run(1);
			// Two coins of value 7 give 14 gold once the hero stands on the spot.
			Assert.Equal(14, battle.scene.gold);
			Zombie unpooled = battle.Enemy<Zombie>(40);
			unpooled.TakeDamage(100, 0);
			Assert.False(unpooled.gameObject.activeSelf);
		}
	}

	[Fact]
	public void QuestObjectivesCountTheirZombiesAndSecondsAndFinishOnce()
	{
		using (Battle battle = new Battle())
		{
			GameObject questObject = battle.quest.gameObject;
			QuestObjective_Kill any = questObject.AddComponent<QuestObjective_Kill>();
			any.target = 3;
			QuestObjective_Kill runners = questObject.AddComponent<QuestObjective_Kill>();
			runners.zombieId = 2;
			runners.target = 2;
			QuestObjective_Boss boss = questObject.AddComponent<QuestObjective_Boss>();
			boss.zombieId = 3;
			boss.target = 1;
			QuestObjective_Survive survive = questObject.AddComponent<QuestObjective_Survive>();
			survive.target = 1;
			int wins = 0;
			battle.quest.onFinish.Add(new EventDelegate(() => wins++));
			Host.Step(0.1f);
			// Kills of ids 1, 2, 3, 2: the any-zombie counter stops at its target 3, the id-2
			// counter reaches 2 and the boss counter 1.
			foreach (int id in new[] { 1, 2, 3, 2 })
			{
				Zombie zombie = battle.Enemy<Zombie>(20);
				zombie.id = id;
				zombie.TakeDamage(100, 0);
				battle.Run(0.2f);
			}
			Assert.Equal(new[] { 3f, 2f, 1f }, new[] { any.counter, runners.counter, boss.counter });
			// About 0.9 s have passed, short of the 1 s survive target; once it is met onFinish
			// fires once and not again.
			Assert.False(battle.quest.isFinished);
			battle.Run(0.3f);
			Assert.Equal(1, wins);
			battle.Run(1);
			Assert.Equal(1, wins);
		}
	}
}
