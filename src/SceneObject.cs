/*
 * Each frame sets z to y times 1000, so y 2 gives z 2000.
 */
using UnityEngine;

public class SceneObject : MonoBehaviour
{
	protected virtual void Update()
	{
		Vector3 position = transform.position;
		position.z = position.y * 1000f;
		transform.position = position;
	}
}
