/// <summary>
/// Callback delegate that takes one integer size and returns nothing.
/// </summary>
public delegate void EventReminderTapJoyWindow(int size);
