/*
 * Forwards FenteRaAnalytics calls to Unity Analytics. Each call runs only when its
 * TargetedAnalytics mask includes the Unity flag. The component joins the FenteRaAnalytics
 * dispatch list while it is enabled and leaves it when disabled. Most handlers call Flush after
 * sending. When ForceFlush is set, Flush starts one coroutine that sends a zero-value transaction
 * on the next frame. Later Flush calls made before that frame reuse the same pending coroutine.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FenteRa.Analytics;
using CoreEngine;
using UnityEngine;
using UnityEngine.Analytics;
using Analytics = UnityEngine.Analytics.Analytics;

public class UnityAnalytics : PersistentSceneSingleton<UnityAnalytics>, IAnalytics
{
    /// <summary>
    /// When false, Flush returns at once and no flush coroutine is ever started.
    /// </summary>
    public bool ForceFlush { get; set; }

	/// <summary>
	/// Holds a value only while a flush is pending. A null value lets the next Flush start a new
	/// coroutine.
	/// </summary>
	private Coroutine mFlushCoroutine = null;

	#region Parent events

	public void OnEnable()
	{
		FenteRaAnalytics.Add(this);
	}
	
	public void OnDisable()
	{
		// Removing the component on disable keeps a disabled or destroyed instance from receiving
		// dispatched calls.
		FenteRaAnalytics.Remove(this);
	}

    #endregion //Parent events

    #region Methods

    public void LogEvent(string eventName, IEnumerable<string> groups, IDictionary<string, object> payload, TargetedAnalytics targetedAnalytics)
    {
        // Checks a bit flag: the handler goes on only if the mask includes Unity, either alone or
        // as part of a combined value such as All.
        if ((targetedAnalytics & TargetedAnalytics.Unity) == 0)
            return;

        // The groups come first and the event name comes last. For example, groups Level and 10
        // with the name Start are joined as Level.10.Start. The List constructor throws if groups
        // is null.
        var events = new List<string>(groups);
        events.Add(eventName);

        string joinedString = string.Join(".", events.ToArray());

        Analytics.CustomEvent(joinedString, payload);

        Flush();
    }

    public void InAppMultiplePurchase(string productName, string productSKU, IDictionary<string, int> rewardsInfos, double localCost, string localCurrency, string paymentProvider, string base64Receipt, TargetedAnalytics targetedAnalytics, string dataSignature)
    {
        if ((targetedAnalytics & TargetedAnalytics.Unity) == 0)
            return;
        
        // Casts the double cost to decimal as the transaction API requires. The product name and
        // payment provider are not forwarded.
        Analytics.Transaction(productSKU, (decimal)localCost, localCurrency, base64Receipt, dataSignature);
    }

    public void InAppPurchase(string productName, string productSKU, string rewardCurrency, int rewardAmount, double localCost, string localCurrency, string paymentProvider, string base64Receipt, TargetedAnalytics targetedAnalytics, string dataSignature)
    {
        if ((targetedAnalytics & TargetedAnalytics.Unity) == 0)
            return;
        
        Analytics.Transaction(productSKU, (decimal)localCost, localCurrency, base64Receipt, dataSignature);
    }
    

    public void ItemPurchase(string item, string currency, int cost, int quantity, TargetedAnalytics targetedAnalytics)
    {
        if ((targetedAnalytics & TargetedAnalytics.Unity) == 0)
            return;
        
        // Sends two events for each purchase. For example, currency Scarab with an item x gives
        // Currency.Scarab.Purchase.x, and a second, per-currency total event named
        // Currency.Scarab.Purchase. Both events carry the same cost.
        string eventName = string.Format("Currency.{0}.Purchase.{1}", currency, item);
        var payload = new Dictionary<string, object>();

        payload.Add("cost", cost);
        Analytics.CustomEvent(eventName, payload);

        string eventCumulativeName = string.Format("Currency.{0}.Purchase", currency);
        payload = new Dictionary<string, object>();
        payload.Add("cost", cost);
        Analytics.CustomEvent(eventCumulativeName, payload);

        Flush();
    }

    public void CurrencyGiven(string givenCurrency, double amount, TargetedAnalytics targetedAnalytics)
    {
        if ((targetedAnalytics & TargetedAnalytics.Unity) == 0)
            return;
        
        // For example, a givenCurrency of Scarab gives Currency.Scarab.Give.
        string eventName = string.Format("Currency.{0}.Give", givenCurrency);
        var payload = new Dictionary<string, object>();

        payload.Add("amount", amount);
        Analytics.CustomEvent(eventName, payload);

        Flush();
    }

	public void StartTimedEvent(string eventName, IEnumerable<string> groups, IDictionary<string, object> payload, TargetedAnalytics targetedAnalytics)
	{
        if ((targetedAnalytics & TargetedAnalytics.Unity) == 0)
            return;
	}
    
    public void EndTimedEvent(string eventName, IEnumerable<string> groups, IDictionary<string, object> payload, TargetedAnalytics targetedAnalytics)
    {
        if ((targetedAnalytics & TargetedAnalytics.Unity) == 0)
            return;
    }

    public void SetAge(int age, TargetedAnalytics targetedAnalytics)
    {
        if ((targetedAnalytics & TargetedAnalytics.Unity) == 0)
            return;
        
        // Turns age into an approximate birth year by subtracting it from the current UTC year.
        Analytics.SetUserBirthYear(DateTime.UtcNow.Year - age);
        Flush();
    }

    public void SetGender(GenderType gender, TargetedAnalytics targetedAnalytics)
    {
        if ((targetedAnalytics & TargetedAnalytics.Unity) == 0)
            return;
        
        Dictionary<GenderType, Gender> genderTypeTranslation
         = new Dictionary<GenderType, UnityEngine.Analytics.Gender>()
         {
            { GenderType.NotAvailable , Gender.Unknown },
            { GenderType.Male , Gender.Male },
            { GenderType.Female , Gender.Female }
         };

		// Any GenderType value missing from the table makes the dictionary indexer throw
		// KeyNotFoundException.
		Analytics.SetUserGender(genderTypeTranslation[gender]);

        Flush();
    }

    public void SetUserData(IDictionary<string, object> payload, TargetedAnalytics targetedAnalytics)
    {
        if ((targetedAnalytics & TargetedAnalytics.Unity) == 0)
            return;
        
        if (Debug.isDebugBuild)
            Debug.Log("User Data is not yet supported by Unity Analytics.");

        // Uses only the LongSwrveID entry, as the Unity user id. Its value must be a string or the
        // cast throws. The other entries are ignored.
        if (payload.ContainsKey("LongSwrveID"))
        {
            Analytics.SetUserId((string)payload["LongSwrveID"]);
            Flush();
        }
    }

	private void Flush()
	{
		if (!ForceFlush)
			return;
		
        if (mFlushCoroutine == null)
        {
            mFlushCoroutine = StartCoroutine(FlushCoroutine());
		}
	}

	private IEnumerator FlushCoroutine()
	{
        // Waits one frame, so that all Flush calls in the current frame share a single send.
        yield return null;

        // The flush itself is a transaction named flush with a zero amount in XTS, the ISO 4217
        // code reserved for testing.
        Analytics.Transaction("flush", 0, "XTS");

        // Clearing the field lets the next Flush call schedule a new coroutine.
        mFlushCoroutine = null;
	}

    # endregion //Methods
}
