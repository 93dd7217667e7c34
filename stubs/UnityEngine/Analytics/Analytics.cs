// Stand-in for Unity Analytics, a service of the Unity engine that is not rebuilt: each call prints
// one line with its arguments, so that a run shows what was sent.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine.Analytics
{
	public enum Gender
	{
		Male,
		Female,
		Unknown
	}

	public static class Analytics
	{
		/// <summary>
		/// Returns nothing here, unlike Unity, whose CustomEvent returns an AnalyticsResult that
		/// tells whether the event was accepted.
		/// </summary>
		public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
		{
			var line = "Analytics.CustomEvent " + customEventName;
			if (eventData != null)
			{
				foreach (var pair in eventData)
				{
					line += Print(", {0} = {1}", pair.Key, pair.Value);
				}
			}
			Console.WriteLine(line);
		}

		public static void Transaction(string productId, decimal amount, string currency)
		{
			Console.WriteLine(Print("Analytics.Transaction {0} {1} {2}", productId, amount, currency));
		}

		public static void Transaction(string productId, decimal amount, string currency, string receiptPurchaseData, string signature)
		{
			Console.WriteLine(Print("Analytics.Transaction {0} {1} {2}, receipt = {3}, signature = {4}", productId, amount, currency, receiptPurchaseData, signature));
		}

		public static void SetUserBirthYear(int birthYear)
		{
			Console.WriteLine("Analytics.SetUserBirthYear " + birthYear);
		}

		public static void SetUserGender(Gender gender)
		{
			Console.WriteLine("Analytics.SetUserGender " + gender);
		}

		public static void SetUserId(string userId)
		{
			Console.WriteLine("Analytics.SetUserId " + userId);
		}

		private static string Print(string format, params object[] args)
		{
			return string.Format(CultureInfo.InvariantCulture, format, args);
		}
	}
}
