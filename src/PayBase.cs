/*
 * Base for payment channels. The constructor calls the virtual InitData so a subclass can fill
 * itemList. Callers then read the SKUs, look up items by index and buy through the overridable
 * methods.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PayBase
{
	public List<PayItem> itemList;

	public bool billingSupported;

	public string channelName = "UnKnown";

	public string[] ProductSkus
	{
		get
		{
			// Relies on InitData having filled itemList, and keeps the SKUs in the same order as
			// the list.
			string[] array = new string[itemList.Count];
			for (int i = 0; i < itemList.Count; i++)
			{
				array[i] = itemList[i].id;
			}
			return array;
		}
	}

	public PayBase()
	{
		InitData();
		Debug.Log("PayBase InitData");
	}

	public virtual void InitData()
	{
	}

	public PayItem GetProduct(int _index)
	{
		// Returns null for any index outside itemList instead of throwing.
		if (_index >= 0 && _index < itemList.Count)
		{
			return itemList[_index];
		}
		return null;
	}

	public virtual void InitPlugin()
	{
	}

	public virtual void InitPlugin(string _receiverName, string _receiveMethod)
	{
	}

	public virtual bool canMakePayments()
	{
		return billingSupported;
	}

	public virtual void QueryInventory()
	{
	}

	public virtual void Buy(PayItem _item)
	{
	}
}
