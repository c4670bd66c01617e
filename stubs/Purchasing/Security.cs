// Stand-in for Unity IAP's receipt validation (UnityEngine.Purchasing.Security). No key is made or
// decoded: the tangles give empty bytes. CrossPlatformValidator refuses every receipt with
// IAPSecurityException unless a test has set StoreStandIn.AcceptReceipts; then it parses a receipt
// in the stand-in's own format (StoreStandIn.cs) into a GooglePlayReceipt, and still refuses a
// receipt that is not in that format or names another bundle id.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine.Purchasing.Security
{
	public enum GooglePurchaseState { Purchased, Cancelled, Refunded }

	public class IAPSecurityException : Exception
	{
		internal IAPSecurityException(string message) : base(message) { }
	}

	public static class GooglePlayTangle
	{
		public static byte[] Data() => new byte[0];
	}

	public static class AppleTangle
	{
		public static byte[] Data() => new byte[0];
	}

	public interface IPurchaseReceipt
	{
		string productID { get; }
		DateTime purchaseDate { get; }
		string transactionID { get; }
	}

	public class GooglePlayReceipt : IPurchaseReceipt
	{
		public string productID { get; internal set; }
		public DateTime purchaseDate { get; internal set; }
		public string transactionID { get; internal set; }
		public GooglePurchaseState purchaseState { get; internal set; }
		public string purchaseToken { get; internal set; }
	}

	/// <summary>The stand-in store never makes Apple receipts; the type is here for the game's check.</summary>
	public class AppleInAppPurchaseReceipt : IPurchaseReceipt
	{
		public string productID { get; internal set; }
		public DateTime purchaseDate { get; internal set; }
		public string transactionID { get; internal set; }
		public string originalTransactionIdentifier { get; internal set; }
		public DateTime subscriptionExpirationDate { get; internal set; }
		public DateTime cancellationDate { get; internal set; }
		public int quantity { get; internal set; }
	}

	public class CrossPlatformValidator
	{
		readonly string bundleId;

		/// <summary>
		/// Both key arguments are ignored in this stub, unlike Unity IAP, whose validator builds
		/// its Google Play and Apple checks from them; only the bundle id is kept.
		/// </summary>
		public CrossPlatformValidator(byte[] googlePublicKey, byte[] appleRootCert, string appBundleId)
		{
			bundleId = appBundleId;
		}

		/// <summary>
		/// No signature is checked here, unlike Unity IAP, which verifies each receipt against the
		/// store's key or certificate before trusting its fields.
		/// </summary>
		public IPurchaseReceipt[] Validate(string receipt)
		{
			if (!StoreStandIn.AcceptReceipts)
			{
				Debug.Log("[store] receipt refused: the stand-in validator accepts none");
				throw new IAPSecurityException("The stand-in validator accepts no receipts");
			}
			Dictionary<string, string> f = Parse(receipt);
			if (f["bundle"] != bundleId)
			{
				throw new IAPSecurityException("Receipt is for bundle '" + f["bundle"] + "', not '" + bundleId + "'");
			}
			GooglePurchaseState state;
			DateTime date;
			if (!Enum.TryParse(f["state"], out state) || !Enum.IsDefined(state)
				|| !DateTime.TryParse(f["date"], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out date))
			{
				throw new IAPSecurityException("Receipt has a bad state or date");
			}
			Debug.Log("[store] receipt accepted: " + f["product"] + " " + state);
			return new IPurchaseReceipt[]
			{
				new GooglePlayReceipt
				{
					productID = f["product"],
					purchaseDate = date,
					transactionID = f["transaction"],
					purchaseState = state,
					purchaseToken = f["token"],
				},
			};
		}

		static readonly string[] fields = { "store", "bundle", "product", "transaction", "token", "date", "state" };

		static Dictionary<string, string> Parse(string receipt)
		{
			string[] parts = string.IsNullOrEmpty(receipt) ? new string[0] : receipt.Split(';');
			if (parts.Length == 0 || parts[0] != StoreStandIn.Tag)
			{
				throw new IAPSecurityException("Not a stand-in receipt");
			}
			Dictionary<string, string> f = new Dictionary<string, string>();
			for (int i = 1; i < parts.Length; i++)
			{
				int eq = parts[i].IndexOf('=');
				if (eq <= 0) throw new IAPSecurityException("Malformed receipt field '" + parts[i] + "'");
				f[parts[i].Substring(0, eq)] = parts[i].Substring(eq + 1);
			}
			foreach (string name in fields)
			{
				if (!f.ContainsKey(name)) throw new IAPSecurityException("Receipt has no " + name);
			}
			if (f["store"] != GooglePlay.Name) throw new IAPSecurityException("Receipt is not from " + GooglePlay.Name);
			return f;
		}
	}
}
