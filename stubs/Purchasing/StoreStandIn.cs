// Stand-in for the store behind Unity IAP: not part of its API. It holds the test-only switches
// and the receipt format. Only a test's own code may set the switches; the game and the host
// never do. Reset puts them back to start (UnityEngine.Engine.Reset calls it).
//
// Receipt format (one line, fields split by ';'):
//   StandInReceipt;store=GooglePlay;bundle=<bundle id>;product=<store-specific id>;
//   transaction=<id>;token=<token>;date=<UTC, round-trip format>;state=<GooglePurchaseState>
using System;
using System.Globalization;
using UnityEngine.Purchasing.Security;

namespace UnityEngine.Purchasing
{
	public static class StoreStandIn
	{
		/// <summary>Test-only: a purchase answers paid (ProcessPurchase with a receipt) instead of PaymentDeclined.</summary>
		public static bool AnswerPaid;
		/// <summary>Test-only: the state written into the receipt of a paid purchase.</summary>
		public static GooglePurchaseState ReceiptState = GooglePurchaseState.Purchased;
		/// <summary>Test-only: CrossPlatformValidator accepts (and parses) receipts instead of refusing them.</summary>
		public static bool AcceptReceipts;

		internal const string Tag = "StandInReceipt";
		static int transactions;

		public static void Reset()
		{
			AnswerPaid = false;
			ReceiptState = GooglePurchaseState.Purchased;
			AcceptReceipts = false;
			transactions = 0;
		}

		/// <summary>The store of this device: the App Store on Apple platforms, Google Play otherwise.</summary>
		internal static string StoreName
		{
			get
			{
				RuntimePlatform p = Application.platform;
				return p == RuntimePlatform.IPhonePlayer || p == RuntimePlatform.OSXPlayer ? AppleAppStore.Name : GooglePlay.Name;
			}
		}

		internal static string MakeReceipt(Product product)
		{
			transactions++;
			return Tag
				+ ";store=" + GooglePlay.Name
				+ ";bundle=" + Application.bundleIdentifier
				+ ";product=" + product.definition.storeSpecificId
				+ ";transaction=GPA.STANDIN-" + transactions.ToString("D4")
				+ ";token=standin-token-" + transactions
				+ ";date=" + DateTime.UtcNow.ToString("o", CultureInfo.InvariantCulture)
				+ ";state=" + ReceiptState;
		}
	}
}
