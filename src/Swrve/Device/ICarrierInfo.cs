/*
 * Exposes a mobile carrier's name, ISO country code and carrier code.
 */
namespace Swrve.Device
{
	public interface ICarrierInfo
	{
		string GetName();
		string GetIsoCountryCode();
		string GetCarrierCode();
	}
}
