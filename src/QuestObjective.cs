/*
 * Base objective whose status text formats counter as {0} and target as {1}. The default OnEvent
 * ignores all events.
 */
using UnityEngine;

public abstract class QuestObjective : MonoBehaviour
{
	public float target;

	public float counter;

	public bool isFinished;

	public string statusTextFormat;

	public virtual string GetStatusText()
	{
		return string.Format(statusTextFormat, counter, target);
	}

	public virtual void OnEvent(EventBus.EventType type, object param)
	{
	}
}
