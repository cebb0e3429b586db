/*
 * When the skill takes effect, it spawns count zombies of the configured id, borrowing each from a
 * pool built from that id's prefab path. Each spawned zombie appears at spawnPosition if that is
 * set, or else at a random offset from the caster. It is then set to attack, given one loot item
 * worth zero and initialised with the pool.
 */
using UnityEngine;
using System;

public class ZombieSkill_Spawn : ZombieSkill
{
	public int spawnZombieId;
	public int count = 1;
	public Transform spawnPosition;
	
	private GameObjectPool _pool;
	
	public override void OnEnable ()
	{
		base.OnEnable ();
		// The null guard builds the pool only on the first enable, so later enables reuse the same
		// pool.
		if (_pool == null) {
			_pool = new GameObjectPool (DataManager.Zombies.GetObject (spawnZombieId).PrefabPath);
		}
	}
	
	public override void TakeEffects ()
	{
		base.TakeEffects ();
		// A count of zero or below spawns nothing.
		for (int i = 0; i < count; i++) {
			GameObject zombieObject = _pool.Borrow ();
			zombieObject.transform.parent = BattleScene.Instance.enemiesRoot;
			if (spawnPosition != null) {
				zombieObject.transform.position = spawnPosition.position;
			} else {
				// The offset bounds come from rangeX and rangeY, and the two-argument Vector3
				// leaves the z offset at zero.
				zombieObject.transform.position = transform.position + new Vector3 (UnityEngine.Random.Range (rangeX.min, rangeX.max),
				                                                                    UnityEngine.Random.Range (rangeY.min, rangeY.max));	
			}
			Character character = zombieObject.GetComponent<Character> ();
			((Zombie)character).id = spawnZombieId;
			((Zombie)character).applyData = true;
			((Zombie)character).attackMode = ZombieAttackMode.Attacking;
			character.lootObject = BattleScene.Instance.BorrowResource (Zombie.lootPrefabPath);
			BattleScene.Instance.ReturnResource (Zombie.lootPrefabPath, character.lootObject);
			((Zombie)character).lootCount = 1;
			((Zombie)character).lootValue = 0f;
			Loot loot = character.lootObject.GetComponent<Loot> ();
			loot.resourcePath = Zombie.lootPrefabPath;
			if (character != null) {
				character.Init (_pool);
			}
		}
	}
}
