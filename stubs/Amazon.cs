// Stand-ins for the Amazon in-app purchasing SDK (billing, not rebuilt): the types that CallBacks.cs
// and IDelegator.cs only name in their signatures.
using System;

namespace com.amazon.device.iap.cpt
{
  public class PurchaseResponse
  {
  }

  public class GetProductDataResponse
  {
  }

  public class GetPurchaseUpdatesResponse
  {
  }

  public class GetUserDataResponse
  {
  }

  public class AmazonException : Exception
  {
  }
}
