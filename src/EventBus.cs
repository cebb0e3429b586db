/*
 * Pairs a one-member EventType, Kill, with a public Action that takes it and an object payload.
 */
using UnityEngine;

public class EventBus {
    public enum EventType{
        Kill,

    }

    public System.Action<EventType, object> listeners;

}
