/*
 * Declares delegate types for four in-app purchase responses: purchase, product data, purchase
 * updates and user data. Each delegate takes its response object.
 */
namespace com.amazon.device.iap.cpt
{
  public delegate void PurchaseResponseDelegate(PurchaseResponse eventName);

  public delegate void GetProductDataResponseDelegate(GetProductDataResponse eventName);

  public delegate void GetPurchaseUpdatesResponseDelegate(GetPurchaseUpdatesResponse eventName);

  public delegate void GetUserDataResponseDelegate(GetUserDataResponse eventName);
}
