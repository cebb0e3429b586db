/*
 * Adds each frame's elapsed time to counter and finishes after target seconds.
 */
using UnityEngine;

public class QuestObjective_Survive : QuestObjective
{
	private void Update()
	{
		if (!isFinished)
		{
			counter += Time.deltaTime;
			if (counter >= target)
			{
				isFinished = true;
			}
		}
	}
}
