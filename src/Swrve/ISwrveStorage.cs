/*
 * Stores string data by tag, optionally per user. It has secure save and load variants and a
 * callback for secure failures.
 */
using System;

namespace Swrve
{
	public interface ISwrveStorage
	{
		void Save(string tag, string data, string userId = null);

		string Load(string tag, string userId = null);

		void Remove(string tag, string userId = null);

		void SetSecureFailedListener(Action callback);

		void SaveSecure(string tag, string data, string userId = null);

		string LoadSecure(string tag, string userId = null);
	}
}
