/*
 * Supplies a purchase receipt as Base64-encoded text.
 */
namespace Swrve.IAP
{
  public interface IapReceipt
  {
    string GetBase64EncodedReceipt();
  }
}
