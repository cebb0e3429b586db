using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Pool holds unity objects in memory, 
/// in order to fast borrow objects without long time instantiating.
/// </summary>
public class GameObjectPool {
	private class Poolable{
		public GameObject obj;
		public bool borrowable;
	}

	/// <summary>
	/// Each entry records whether it is free, and _borrowedCount counts the entries in use.
	/// </summary>
	private List<Poolable> _poolables = new List<Poolable>();
	private GameObject  _prefab;
	private int _borrowedCount;

	public GameObjectPool (string prefabPath){
		GameObject prefab = Resources.Load<GameObject> (prefabPath);
		// A missing prefab is only logged; later Instantiate calls will then fail.
		if (prefab == null){
			Debug.LogError("Can't load prefab at:" + prefabPath);
		}
		_prefab = prefab;
	}

	public GameObjectPool (GameObject prefab){
		_prefab = prefab;
	}

	public int BorrowedCount{
		get{
			return _borrowedCount;
		}
	}

	private Poolable CreateObject(){
		Poolable item = new Poolable();
		item.obj = Object.Instantiate(_prefab) as GameObject;
		item.borrowable = true;
		return item;
	}

	/// <summary>
	/// Borrow an object from pool.
	/// If no more object can be ustilized, create a new one for pool.
	/// </summary>
	/// <returns>The instance.</returns>
	public GameObject Borrow(){

		// When every entry is in use, one new entry is added, so the pool grows by one at a time
		// and never shrinks.
		if (_borrowedCount >= _poolables.Count){
			_poolables.Add(CreateObject());
		}

		// Returns the first free entry in list order; the null return is reached only if the count
		// and the flags fall out of step.
		foreach(Poolable item in _poolables){
			if (item.borrowable){
				item.borrowable = false;
				_borrowedCount ++;
				item.obj.SetActive(true);
				return item.obj;
			}
		}

		return null;
	}

	/// <summary>
	/// Return the specified obj.
	/// </summary>
	/// <param name="obj">Object.</param>
	public void Return(GameObject obj){
		// Linear search by reference; returning the same object twice decrements the count twice.
		foreach (Poolable item in _poolables){
			if (item.obj.Equals(obj)){
				item.obj.SetActive(false);
				item.borrowable = true;
				_borrowedCount --;
				return;
			}
		}

		// Objects from another pool are left untouched, and only a warning is logged.
		Debug.LogWarning("Returning object does not below the pool:" + obj.name);
	}
}
