/*
 * Opens the promotion screen from a dictionary that carries a PromotionId. The promotion is
 * fetched from the store registered with DependencyService, and a page is pushed only when the
 * fetch returns one.
 */
using System.Collections.Generic;
using WelbeNia.Models;
using WelbeNia.Views;
using Xamarin.Forms;

namespace WelbeNia.Services
{
    public static class Navigator
    {
        public static IDataStore<Promotion> PromotionDataStore => DependencyService.Get<IDataStore<Promotion>>();

        public static async void HandlePromotionIntentNavigation(Page page, Dictionary<string, string> dict = null)
        {
            // A null dictionary or a missing key yields null, and the method then does nothing.
            var promotionId = dict?.GetValueOrDefault("PromotionId");

            if (!string.IsNullOrEmpty(promotionId))
            {
                Promotion promotion = await PromotionDataStore.GetItemAsync(promotionId);

                if (promotion != null)
                {
                    // Sets Active only on the fetched object, which is not saved back. The new
                    // page receives just the id.
                    promotion.Active = true;
                    await page.Navigation.PushAsync(new NavTabbedPage(promotionId));
                }
            }
        }
    }
}
