/// <summary>
/// Callback delegate that receives a single PayItem and returns nothing.
/// </summary>
public delegate void EventResultWithPayItem(PayItem payItem);
