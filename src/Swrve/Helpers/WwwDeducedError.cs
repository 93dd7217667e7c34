/*
 * Classifies a web request result: no error, network error, or application error in the header or
 * body.
 */
namespace Swrve.Helpers
{
	public enum WwwDeducedError
	{
		NoError,
		NetworkError,
		ApplicationErrorHeader,
		ApplicationErrorBody
	}
}
