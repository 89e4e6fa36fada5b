using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace DalsaZo.NET.Tests
{
    public class ShopTests : StandInTest
    {
        [Fact]
        public void ShopNeedsTheShopKeyThenAnswersItsCatalogue()
        {
            Start();
            // Before IAPInit the catalogue is refused with BillingNotSetShopKey, and an empty key
            // is itself refused.
            Assert.Equal(MelvaTiaResult.BillingNotSetShopKey, MelvaTia.FetchShopCategories());
            Assert.Equal(MelvaTiaResult.BillingParamInvalid, MelvaTia.IAPInit(""));
            var categories = new List<MelvaTiaShopCategory[]>();
            var products = new List<MelvaTiaProduct[]>();
            Callback.OnFetchShopCategories = list => categories.Add(list);
            Callback.OnFetchProducts = list => products.Add(list);

            Assert.Equal(MelvaTiaResult.NoError, MelvaTia.IAPInit("shop-key"));
            MelvaTia.FetchShopCategories();
            MelvaTia.FetchProducts("GEMS", false);
            MelvaTia.FetchProducts("SKINS", true);
            // An unknown category answers an empty product list rather than an error.
            MelvaTia.FetchProducts("NO_SUCH_CATEGORY", false);
            MelvaTia.RunCallback();

            // GEM_PACKS sits under GEMS at depth 2.
            var pack = Assert.Single(categories).Single(c => c.CategoryId == "GEM_PACKS");
            Assert.Equal(("GEMS", 1, "Gem packs", 2), (pack.ParentCategoryId, pack.DisplayNo, pack.Name, pack.Depth));
            // The first category's name mixes non-ASCII and ASCII text and must arrive unchanged.
            Assert.Equal("보석 Gems", categories[0][0].Name);
            Assert.Equal(new long[] { 1001, 1002 }, products[0].Select(p => p.ProductId));
            Assert.Equal(new[] { "100 Gems", "550 Gems" }, products[0].Select(p => p.Name));
            Assert.Equal(new long[] { 2001 }, products[1].Select(p => p.ProductId));
            Assert.Empty(products[2]);
        }

        [Fact]
        public void PurchaseIsNeverPaid()
        {
            Start();
            MelvaTia.IAPInit("shop-key");
            var started = new List<MelvaTiaPurchase>();
            var confirmed = new List<MelvaTiaPurchase>();
            var inventories = new List<MelvaTiaOrderProduct[]>();
            var errors = new List<MelvaTiaResult>();
            Callback.OnStartPurchase = purchase => started.Add(purchase);
            Callback.OnConfirmPurchase = purchase => confirmed.Add(purchase);
            Callback.OnFetchInventory = products => inventories.Add(products);
            Callback.OnError = result => errors.Add(result);
            var order = new[]
            {
                new MelvaTiaOrderProduct { ProductId = 1001, Amount = 1 },
                new MelvaTiaOrderProduct { ProductId = 2001, Amount = 2 },
            };
            Assert.Equal(MelvaTiaResult.NoError, MelvaTia.StartPurchase(order, order.Length));
            MelvaTia.RunCallback();
            // The transaction number is read from the single start answer.
            long number = Assert.Single(started).TransactionMasterNo;

            MelvaTia.ConfirmPurchase(number);
            // Confirming an unknown number raises OnError with BillingResponseError instead of
            // OnConfirmPurchase, so exactly one confirmation and one error arrive.
            MelvaTia.ConfirmPurchase(number + 1);
            MelvaTia.FetchInventory();
            MelvaTia.RunCallback();

            var confirmation = Assert.Single(confirmed);
            Assert.Equal((number, false), (confirmation.TransactionMasterNo, confirmation.IsPaid));
            Assert.Equal(new[] { MelvaTiaResult.BillingResponseError }, errors);
            Assert.Empty(Assert.Single(inventories));
            // VerifyPurchase returns its result and flag directly, with no callback.
            var verification = MelvaTia.VerifyPurchase("GEMS", 1001);
            Assert.Equal((MelvaTiaResult.NoError, false), (verification.Result, verification.IsPurchased));
            // An empty order and an order naming an unknown product id are both refused with
            // BillingParamInvalid.
            Assert.Equal(MelvaTiaResult.BillingParamInvalid, MelvaTia.StartPurchase(new MelvaTiaOrderProduct[0], 0));
            Assert.Equal(MelvaTiaResult.BillingParamInvalid, MelvaTia.StartPurchase(new[] { new MelvaTiaOrderProduct { ProductId = 9999, Amount = 1 } }, 1));
        }
    }
}
