/*
 * Fans every analytics call out to the backends held in one static list, in the order they were
 * added. Event calls first split the event name into groups and a final name. Age, gender, user
 * data, purchase and currency calls pass their arguments through unchanged. Because the list is
 * shared process-wide, a backend that is added once receives calls from every caller until it is
 * removed.
 */
using System;
using System.Collections.Generic;

namespace FenteRa.Analytics
{
	/// <summary>
	/// Hands each call on to every registered backend with the targets mask as given; each backend
	/// ignores the calls that do not target it. An event name such as "Level;10;Log_Metric_1" is
	/// split at ';' into the groups "Level" and "10" and the name "Log_Metric_1".
	/// </summary>
	public static class FenteRaAnalytics
	{
		/// <summary>
		/// Add does no duplicate check, so a backend added twice gets each call twice. Adding or
		/// removing a backend from inside a backend call makes the running foreach throw
		/// InvalidOperationException.
		/// </summary>
		private static readonly List<IAnalytics> mAnalytics = new List<IAnalytics>();

		public static void Add(IAnalytics analytics)
		{
			mAnalytics.Add(analytics);
		}

		public static void Remove(IAnalytics analytics)
		{
			// Removes only the first occurrence, and a backend that is not in the list is ignored.
			mAnalytics.Remove(analytics);
		}

		/// <summary>
		/// The payload goes to each backend unchanged, even when it is null.
		/// </summary>
		public static void LogEvent(string eventName, IDictionary<string, object> payload, TargetedAnalytics targetedAnalytics)
		{
			string[] groups;
			string name = SplitGroups(eventName, out groups);
			foreach (var analytics in mAnalytics)
			{
				analytics.LogEvent(name, groups, payload, targetedAnalytics);
			}
		}

		public static void StartTimedEvent(string eventName, IDictionary<string, object> payload, TargetedAnalytics targetedAnalytics)
		{
			string[] groups;
			string name = SplitGroups(eventName, out groups);
			foreach (var analytics in mAnalytics)
			{
				analytics.StartTimedEvent(name, groups, payload, targetedAnalytics);
			}
		}

		public static void EndTimedEvent(string eventName, IDictionary<string, object> payload, TargetedAnalytics targetedAnalytics)
		{
			string[] groups;
			string name = SplitGroups(eventName, out groups);
			foreach (var analytics in mAnalytics)
			{
				analytics.EndTimedEvent(name, groups, payload, targetedAnalytics);
			}
		}

		public static void SetAge(int age, TargetedAnalytics targetedAnalytics)
		{
			foreach (var analytics in mAnalytics)
			{
				analytics.SetAge(age, targetedAnalytics);
			}
		}

		public static void SetGender(GenderType gender, TargetedAnalytics targetedAnalytics)
		{
			foreach (var analytics in mAnalytics)
			{
				analytics.SetGender(gender, targetedAnalytics);
			}
		}

		public static void SetUserData(IDictionary<string, object> payload, TargetedAnalytics targetedAnalytics)
		{
			foreach (var analytics in mAnalytics)
			{
				analytics.SetUserData(payload, targetedAnalytics);
			}
		}

		public static void InAppPurchase(string productName, string productSKU, string rewardCurrency, int rewardAmount, double localCost, string localCurrency, string paymentProvider, string base64Receipt, string dataSignature, TargetedAnalytics targetedAnalytics)
		{
			foreach (var analytics in mAnalytics)
			{
				// The backend method takes the targets before the data signature, so the last two
				// arguments swap places here.
				analytics.InAppPurchase(productName, productSKU, rewardCurrency, rewardAmount, localCost, localCurrency, paymentProvider, base64Receipt, targetedAnalytics, dataSignature);
			}
		}

		public static void CurrencyGiven(string givenCurrency, double amount, TargetedAnalytics targetedAnalytics)
		{
			foreach (var analytics in mAnalytics)
			{
				analytics.CurrencyGiven(givenCurrency, amount, targetedAnalytics);
			}
		}

		public static void ItemPurchase(string item, string currency, int cost, int quantity, TargetedAnalytics targetedAnalytics)
		{
			foreach (var analytics in mAnalytics)
			{
				analytics.ItemPurchase(item, currency, cost, quantity, targetedAnalytics);
			}
		}

		/// <summary>
		/// Returns the part after the last ';'; the parts before it are the groups, none when there
		/// is no ';'.
		/// </summary>
		private static string SplitGroups(string eventName, out string[] groups)
		{
			// A null name throws here. For "Tutorial_Done", parts has one entry, so groups is
			// empty and the whole name is returned. "Level;" gives the group "Level" and an empty
			// name.
			string[] parts = eventName.Split(';');
			groups = new string[parts.Length - 1];
			Array.Copy(parts, groups, groups.Length);
			return parts[parts.Length - 1];
		}
	}
}
