using UnityEngine;

/// <summary>
/// A pickup on the ground: once the hero is within attachDistance it flies to the hero and is
/// picked up.
/// </summary>
public class Loot : SceneObject
{
	private const float FlySpeed = 8f;

	public float value;
	public float attachDistance = 1.5f;
	public AudioClip pickUpSound;
	public string resourcePath;

	private bool _attached;

	protected virtual void Start()
	{
	}

	protected override void Update()
	{
		base.Update();
		Vector3 offset = BattleScene.Instance.hero.transform.position - transform.position;
		offset.z = 0;
		if (!_attached && offset.magnitude > attachDistance)
		{
			return;
		}
		_attached = true;
		float step = FlySpeed * Time.deltaTime;
		if (offset.magnitude <= step)
		{
			_attached = false;
			PickUp();
		}
		else
		{
			transform.position += offset.normalized * step;
		}
	}

	/// <summary>
	/// Plays the pick-up sound and gives the object back by its resource path, or destroys it.
	/// </summary>
	protected virtual void PickUp()
	{
		if (pickUpSound != null)
		{
			BattleScene.Instance.PlaySound(pickUpSound);
		}
		if (string.IsNullOrEmpty(resourcePath))
		{
			Destroy(gameObject);
		}
		else
		{
			BattleScene.Instance.ReturnResource(resourcePath, gameObject);
		}
	}
}
