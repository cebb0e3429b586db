/*
 * Holds one purchasable product with its price, extra integer values and an order id that is
 * generated on demand.
 */
using System;
using UnityEngine;

public class PayItem
{
	public string id = string.Empty;

	public string name = string.Empty;

	public double cash;

	public int amount = 1;

	public int[] others;

	public string orderId = string.Empty;

	public PayItem(string _id, string _name, double _cash, params int[] _others)
	{
		this.id = _id;
		this.cash = _cash;
		this.name = _name;
		this.amount = 1;
		this.others = _others;
	}

	public void CreateOrderID()
	{
		// The order id is the local time to the second, an underscore, then a random number from
		// 100 to 999999.
		orderId = string.Empty + DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + UnityEngine.Random.Range(100, 1000000);
	}

	public string Description()
	{
		return string.Format("<PayItem> id: {0}, name: {1}, cash: {2}, amount: {3}", id, name, cash, amount);
	}
}
