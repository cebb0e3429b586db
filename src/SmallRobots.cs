/*
 * Adds a movement sound to a zombie. Each CheckAttackRange call adds the frame time, and the sound
 * plays once that total exceeds soundTime.
 */
using UnityEngine;

public class SmallRobots : Zombie {

	private float TempDelay;
	public float soundTime = 1f;					// 每隔?秒產聲
	public AudioClip MoveSound;

	public override void CheckAttackRange(Vector3 move) {
		base.CheckAttackRange(move);

		if (TempDelay > soundTime) {
			TempDelay = 0;
			if (MoveSound != null) {
				BattleScene.Instance.PlaySound(MoveSound);
			}
		}
		TempDelay += Time.deltaTime;
	}
}
