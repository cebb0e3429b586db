/// <summary>
/// Callback delegate that takes any number of strings, including none, as an array.
/// </summary>
public delegate void EventResult(params string[] strs);
