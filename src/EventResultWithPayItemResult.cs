/// <summary>
/// Callback delegate that receives a PayItem together with a boolean success flag.
/// </summary>
public delegate void EventResultWithPayItemResult(PayItem payItem, bool success);
