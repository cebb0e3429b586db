/*
 * Returns its GameObject to the pool if one is assigned, otherwise destroys it.
 */
using UnityEngine;

public class PlayOnceAnimation : MonoBehaviour
{
	public GameObjectPool pool;

	private void Remove()
	{
		if (pool != null)
		{
			pool.Return(gameObject);
		}
		else
		{
			Destroy(gameObject);
		}
	}
}
