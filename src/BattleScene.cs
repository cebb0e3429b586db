using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The battle: its hero, quest and enemies, its event bus, gold, sounds, screen shake and
/// resource pools.
/// </summary>
public class BattleScene : MonoBehaviour
{
	public static BattleScene Instance;

	public Hero hero;
	public Quest quest;
	public Transform enemiesRoot;
	public EventBus eventBus = new EventBus();
	public int gold;

	private Dictionary<string, GameObjectPool> _pools = new Dictionary<string, GameObjectPool>();
	private float _shakeTime;
	private float _shakeAmplitude;
	private Vector3 _cameraPosition;

	private void Awake()
	{
		Instance = this;
		// The quest's objectives listen on the battle's bus.
		eventBus.listeners += (type, param) =>
		{
			foreach (QuestObjective objective in quest.objectives)
			{
				objective.OnEvent(type, param);
			}
		};
	}

	public void AddGold(int n)
	{
		gold += n;
		GameRunningData.Instance.GoldSize += n;
	}

	public void PlaySound(AudioClip clip)
	{
		if (clip != null)
		{
			GetComponent<AudioSource>().PlayOneShot(clip);
		}
	}

	/// <summary>
	/// The active characters under enemiesRoot.
	/// </summary>
	public Character[] GetEnemies()
	{
		List<Character> enemies = new List<Character>();
		for (int i = 0; i < enemiesRoot.childCount; i++)
		{
			Character enemy = enemiesRoot.GetChild(i).GetComponent<Character>();
			if (enemy != null && enemy.gameObject.activeInHierarchy)
			{
				enemies.Add(enemy);
			}
		}
		return enemies.ToArray();
	}

	/// <summary>
	/// Moves the main camera by up to amplitude each frame for duration seconds, then puts it back.
	/// </summary>
	public void ShakeScreen(float amplitude, float duration)
	{
		if (_shakeTime <= 0)
		{
			_cameraPosition = Camera.main.transform.position;
		}
		_shakeAmplitude = amplitude;
		_shakeTime = duration;
	}

	private void Update()
	{
		if (_shakeTime > 0)
		{
			_shakeTime -= Time.deltaTime;
			Vector3 shake = new Vector3(Random.Range(-_shakeAmplitude, _shakeAmplitude), Random.Range(-_shakeAmplitude, _shakeAmplitude));
			Camera.main.transform.position = _shakeTime > 0 ? _cameraPosition + shake : _cameraPosition;
		}
	}

	public GameObject BorrowResource(string path)
	{
		if (!_pools.ContainsKey(path))
		{
			_pools[path] = new GameObjectPool(path);
		}
		return _pools[path].Borrow();
	}

	public void ReturnResource(string path, GameObject obj)
	{
		_pools[path].Return(obj);
	}
}
