/*
 * Polls its objectives every frame. Once all of them report finished, it marks itself finished and
 * runs the onFinish callbacks a single time.
 */
using System.Collections.Generic;
using UnityEngine;

public class Quest : MonoBehaviour
{
	public QuestObjective[] objectives;

	public bool isFinished;

	public List<EventDelegate> onFinish = new List<EventDelegate>();

	private void Start()
	{
		if (objectives == null || objectives.Length == 0)
		{
			// Falls back to the objectives on the same GameObject when none were assigned.
			objectives = GetComponents<QuestObjective>();
		}
	}

	private void Update()
	{
		if (isFinished)
		{
			return;
		}
		foreach (QuestObjective questObjective in objectives)
		{
			if (!questObjective.isFinished)
			{
				return;
			}
		}
		isFinished = true;
		EventDelegate.Execute(onFinish);
	}
}
