/*
 * Declares the contract an analytics back end implements: plain and timed events, purchases, given
 * currency, and user profile data. Every call carries a TargetedAnalytics bit mask that selects
 * which services receive it.
 */
using System;
using System.Collections.Generic;

namespace FenteRa.Analytics
{
	/// <summary>
	/// Each service owns one bit, so targets combine with bitwise OR. Debug is zero, the empty
	/// mask, so a HasFlag test for it is true for every value.
	/// </summary>
	[Flags]
	public enum TargetedAnalytics
	{
		Debug = 0,
		Flurry = 1 << 0,
		Swrve = 1 << 1,
		Apsalar = 1 << 2,
		MobileAppTracking = 1 << 3,
		AppsFlyer = 1 << 4,
		Unity = 1 << 5,
		Runscope = 1 << 6,
		/// <summary>
		/// All is ~0, with every bit set, so it also covers any bit added later.
		/// </summary>
		All = ~0
	}

	public enum GenderType
	{
		Male,
		Female,
		NotAvailable
	}

	public interface IAnalytics
	{
		bool ForceFlush { get; set; }

		void LogEvent(string eventName, IEnumerable<string> groups, IDictionary<string, object> payload, TargetedAnalytics targetedAnalytics);

		/// <summary>
		/// Reports one purchase that grants several rewards, given as string keys with integer
		/// amounts, where InAppPurchase grants a single currency amount.
		/// </summary>
		void InAppMultiplePurchase(string productName, string productSKU, IDictionary<string, int> rewardsInfos, double localCost, string localCurrency, string paymentProvider, string base64Receipt, TargetedAnalytics targetedAnalytics, string dataSignature);
		void InAppPurchase(string productName, string productSKU, string rewardCurrency, int rewardAmount, double localCost, string localCurrency, string paymentProvider, string base64Receipt, TargetedAnalytics targetedAnalytics, string dataSignature);
		void ItemPurchase(string item, string currency, int cost, int quantity, TargetedAnalytics targetedAnalytics);
		void CurrencyGiven(string givenCurrency, double amount, TargetedAnalytics targetedAnalytics);
		void StartTimedEvent(string eventName, IEnumerable<string> groups, IDictionary<string, object> payload, TargetedAnalytics targetedAnalytics);
		void EndTimedEvent(string eventName, IEnumerable<string> groups, IDictionary<string, object> payload, TargetedAnalytics targetedAnalytics);

		void SetAge(int age, TargetedAnalytics targetedAnalytics);
		void SetGender(GenderType gender, TargetedAnalytics targetedAnalytics);
		void SetUserData(IDictionary<string, object> payload, TargetedAnalytics targetedAnalytics);
	}
}
