// Stand-in for Unity In-App Purchasing (UnityEngine.Purchasing): the store that takes the payment
// for a product. There is no store here, so every purchase answers unpaid; only a test's own call
// to pay_next makes the next one answer paid.
using System;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("tests")]

namespace UnityEngine.Purchasing
{
	public static class Store
	{
		static bool paid;

		/// <summary>For tests alone: the next purchase answers paid.</summary>
		internal static void pay_next()
		{
			paid = true;
		}

		/// <summary>Asks to buy productId; callback hears whether it was paid.</summary>
		public static void InitiatePurchase(string productId, Action<bool> callback)
		{
			bool answer = paid;
			paid = false;
			callback(answer);
		}
	}
}
