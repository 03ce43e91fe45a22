// Stand-in for the store (in-app purchases): a purchase is answered unpaid. It keeps the request
// and buys nothing, so whatever the purchase would unlock stays locked.
using System.Collections.Generic;
using UnityEngine;

public class InAppPurchases : MonoBehaviour
{
	public readonly List<string> requested = new List<string>();

	public void Purchase(string sku)
	{
		requested.Add(sku);
		Debug.Log("Purchase " + sku + ": not paid");
	}
}
