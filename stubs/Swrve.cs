// Stand-ins for Swrve SDK types that the Swrve interfaces only name in their signatures.
namespace Swrve.Messaging
{
	public class SwrveMessage
	{
	}

	public class SwrveMessageFormat
	{
	}

	public class SwrveButton
	{
	}
}

namespace Swrve.REST
{
	public class RESTResponse
	{
	}
}
