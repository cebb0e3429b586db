using UnityEngine;

/// <summary>
/// SMS billing through the Android activity of the billing plug-in.
/// </summary>
public class PaySMSBase : PayBase
{
	public AndroidJavaObject Content;

	public override void InitPlugin(string _receiverName, string _receiveMethod)
	{
		base.InitPlugin(_receiverName, _receiveMethod);
		AndroidJavaClass player = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		Content = player.GetStatic<AndroidJavaObject>("currentActivity");
	}

	public override void Buy(PayItem _item)
	{
		base.Buy(_item);
		_item.CreateOrderID();
		Content.Call("Buy", _item.id, _item.orderId, _item.cash);
	}
}
