/*
 * Performs GET and POST as enumerators that can run as Unity coroutines, passing each RESTResponse
 * to a listener.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Swrve.REST
{
	public interface IRESTClient
	{
		IEnumerator Get(string url, Action<RESTResponse> listener);

		IEnumerator Post(string url, Byte[] encodedData, Dictionary<string, string> headers, Action<RESTResponse> listener);
	}
}
