/// <summary>
/// Callback delegate with no arguments and no return value, for plain notifications.
/// </summary>
public delegate void EventResultNoParam();
