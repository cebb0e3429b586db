/*
 * Payment channel that fills a fixed catalogue of nine products when PayBase's constructor calls
 * InitData. It marks billing as supported only when Content is present during plugin
 * initialisation.
 */
using UnityEngine;

public class PayMMStrong : PaySMSBase
{
	public override void InitData()
	{
		channelName = "MMStrong";
		itemList = new System.Collections.Generic.List<PayItem>();
		// The trailing numbers go into each item's others array, so the second item, for example,
		// gets {1500, 15}.
		itemList.Add(new PayItem("YOUR_PAYCODE", "测试购买", 0.0, 0));
		itemList.Add(new PayItem("YOUR_PAYCODE", "新手礼包", 1.9900000095367432, 1500, 15));
		itemList.Add(new PayItem("YOUR_PAYCODE", "超值礼包", 4.989999771118164, 3000, 30));
		itemList.Add(new PayItem("YOUR_PAYCODE", "2000糖果", 1.9900000095367432, 2000));
		itemList.Add(new PayItem("YOUR_PAYCODE", "6000糖果", 4.989999771118164, 6000));
		itemList.Add(new PayItem("YOUR_PAYCODE", "12000糖果", 9.989999771118164, 12000));
		itemList.Add(new PayItem("YOUR_PAYCODE", "30宝石", 2.990000009536743, 30));
		itemList.Add(new PayItem("YOUR_PAYCODE", "100宝石", 7.989999771118164, 100));
		itemList.Add(new PayItem("YOUR_PAYCODE", "300宝石", 19.989999771118164, 300));
		Debug.Log("PayMMStrong Init Data END!");
	}

	public override void InitPlugin(string _receiverName, string _receiveMethod)
	{
		base.InitPlugin(_receiverName, _receiveMethod);
		if (Content != null)
		{
			string strName = "YOUR_APP_ID";
			string strKey = "YOUR_APP_KEY";
			// Passes the app name, the key, and the receiver object and method names to Content's
			// Init.
			Content.Call("Init", strName, strKey, _receiverName, _receiveMethod);
			// This is set only when Content exists, so canMakePayments stays false otherwise.
			billingSupported = true;
		}
		Debug.Log("PayMMStrong Init Plugin END! _receiverName=" + _receiverName + ", _receiveMethod=" + _receiveMethod);
	}

	public override void Buy(PayItem _item)
	{
		// Adds nothing beyond the inherited purchase behaviour.
		base.Buy(_item);
	}
}
