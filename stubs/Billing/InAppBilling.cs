// Stand-in for Xamarin.InAppBilling (Google Play in-app billing): only ChooseScreen, a screen that
// nothing opens, names it. No billing service is connected here, so there are no products and
// nothing is bought: the game stays unpaid.
namespace Xamarin.InAppBilling
{
    public class Product
    {
        public string ProductId { get; set; }
    }

    public class InAppBillingServiceConnection
    {
        public InAppBillingHandler BillingHandler { get; private set; }
    }

    public class InAppBillingHandler
    {
        public void BuyProduct(Product product)
        {
        }
    }
}
