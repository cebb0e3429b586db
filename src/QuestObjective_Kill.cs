/*
 * Counts Kill events for zombies whose id matches zombieId, or for any zombie when zombieId is 0.
 * It finishes once counter reaches target.
 */
using UnityEngine;

public class QuestObjective_Kill : QuestObjective
{
	public int zombieId;

	public override void OnEvent(EventBus.EventType type, object param)
	{
		if (!isFinished && type == EventBus.EventType.Kill && param is Zombie)
		{
			Zombie zombie = param as Zombie;
			if (zombieId == 0 || zombie.id == zombieId)
			{
				counter += 1f;
				if (counter >= target)
				{
					isFinished = true;
				}
			}
		}
	}
}
