/*
 * Example game: initializes the kit against the native stand-in in stubs/, calls each job once,
 * pumps RunCallback, prints what every callback received, and uninitializes.
 */
using System;
using System.Runtime.InteropServices;

namespace DalsaZo.NET.Example
{
    /// <summary>
    /// Runs each wrapper call once in a fixed order. It prints the code each call returns, then
    /// whatever callbacks the next pump delivers, so each answer appears indented under the request
    /// that caused it.
    /// </summary>
    class Program
    {
        /// The stand-in's own export: pushes a platform notice (0 token renewal, 1 over-immersion, 2 shutdown).
        [DllImport(CoreLibraryName, CallingConvention = CallingConvention.Cdecl)]
        static extern MelvaTiaResult DalsaZoStandIn_Push(int notice);
        /// <summary>
        /// A const can be used by the DllImport attribute above even though it is declared after
        /// it. Changing it changes which native library the push export is bound to.
        /// </summary>
        const string CoreLibraryName = "DalsaZo";

        /// <summary>
        /// Pumping right after printing the code is what makes this request's callbacks print now.
        /// RunCallback's own result is discarded, so a failed pump shows only as missing callback
        /// lines.
        /// </summary>
        static void Call(string name, MelvaTiaResult result)
        {
            Console.WriteLine($"{name}: {result}");
            MelvaTia.RunCallback();
        }

        /// <summary>
        /// Formats each popup as its id and url, joined by commas, so popups 101 and 102 print as
        /// "101 &lt;url&gt;, 102 &lt;url&gt;". An empty array prints the name with nothing after
        /// the colon.
        /// </summary>
        static void PrintPopups(string name, MelvaTiaPopup[] popups)
        {
            Console.WriteLine($"  {name}: {string.Join(", ", Array.ConvertAll(popups, p => $"{p.PopupId} {p.Url}"))}");
        }

        static void Main()
        {
            // Every field is set, so each callback prints. The wrapper's lambdas read these fields
            // when a callback fires, not when Initialize runs, which is why a handler added to
            // OnStartPurchase later still runs.
            MelvaTiaCallback callback = new MelvaTiaCallback
            {
                OnError = result => Console.WriteLine($"  OnError: {result}"),
                OnInitializationComplete = state => Console.WriteLine($"  OnInitializationComplete: {state}"),
                OnToken = token => Console.WriteLine($"  OnToken: {token.AccessToken}"),
                OnUser = user => Console.WriteLine($"  OnUser: {user.MemberNo} {user.Nickname} {user.GameUserId}"),
                OnOwnership = ownership => Console.WriteLine($"  OnOwnership: owned={ownership.Ownership}"),
                OnRenewToken = token => Console.WriteLine($"  OnRenewToken: {token.AccessToken}"),
                OnOverImmersion = notice => Console.WriteLine($"  OnOverImmersion: {notice.Type} {notice.Message}"),
                OnShutdown = notice => Console.WriteLine($"  OnShutdown: {notice.InadvanceTimeInMinutes} min, {notice.Message}, {notice.ExposureTimeInSeconds} s"),
                OnSetStat = value => Console.WriteLine($"  OnSetStat: {value.CurrentValue} updated={value.Updated}"),
                OnStat = stat => Console.WriteLine($"  OnStat: {stat.StatFullId.GameId}/{stat.StatFullId.StatId} = {stat.CurrentValue}"),
                OnAchievement = a => Console.WriteLine($"  OnAchievement: {a.Id} achieved={a.IsAchieved}"),
                OnAllAchievement = all => Console.WriteLine($"  OnAllAchievement: {string.Join(", ", Array.ConvertAll(all, a => $"{a.Id}={a.IsAchieved}"))}"),
                OnRank = (page, ranks) => Console.WriteLine($"  OnRank: page {page.PageIndex} of {page.TotalCount}: {string.Join(", ", Array.ConvertAll(ranks, r => $"#{r.Rank} {r.Nickname} {r.Score}"))}"),
                OnAutoPopup = popups => PrintPopups("OnAutoPopup", popups),
                OnManualPopup = popups => PrintPopups("OnManualPopup", popups),
                OnNewsPopup = popups => PrintPopups("OnNewsPopup", popups),
                OnCouponPopup = popups => PrintPopups("OnCouponPopup", popups),
                OnCommunityPopup = popups => PrintPopups("OnCommunityPopup", popups),
                OnStashCustomEvent = (e, parameters) => Console.WriteLine($"  OnStashCustomEvent: {e.Name} {e.Category1}/{e.Category2} {e.SimpleValue} with {parameters.Length} parameters"),
                OnFetchShopCategories = list => Console.WriteLine($"  OnFetchShopCategories: {string.Join(", ", Array.ConvertAll(list, c => $"{c.CategoryId} {c.Name}"))}"),
                OnFetchProducts = list => Console.WriteLine($"  OnFetchProducts: {string.Join(", ", Array.ConvertAll(list, p => $"{p.ProductId} {p.Name}"))}"),
                OnStartPurchase = purchase => Console.WriteLine($"  OnStartPurchase: {purchase.TransactionMasterNo}"),
                OnConfirmPurchase = purchase => Console.WriteLine($"  OnConfirmPurchase: {purchase.TransactionMasterNo} paid={purchase.IsPaid}"),
                OnFetchInventory = list => Console.WriteLine($"  OnFetchInventory: {list.Length} paid products"),
            };
            // Initialize checks each of these four fields. A null Env or LogPath, an empty GameId
            // or a negative LogLevel makes it return its own Invalid code and stay uninitialized.
            MelvaTiaConfig config = new MelvaTiaConfig { Env = "live", GameId = "EXAMPLE_GAME", LogLevel = 1, LogPath = "logs" };

            // Needs no initialization, so it can be printed before Initialize.
            Console.WriteLine($"SDK version: {MelvaTia.GetSDKVersion()}");
            // Going through Call pumps once, and that first pump delivers
            // OnInitializationComplete.
            Call("Initialize", MelvaTia.Initialize(config, callback));
            // Prints Complete, not Initializing, because Call has already pumped once after
            // Initialize.
            Console.WriteLine($"GetInitState: {MelvaTia.GetInitState()}");

            Call("GetToken", MelvaTia.GetToken());
            Call("GetUser", MelvaTia.GetUser());
            Call("GetOwnership", MelvaTia.GetOwnership());
            // Changes the language TranslateLanguage uses from here on, so the next line prints
            // the WELCOME text for "ko".
            Call("SetLanguage ko", MelvaTia.SetLanguage("ko"));
            // Returns the text directly with no callback, so it bypasses Call. An unknown id gives
            // null, which the interpolation prints as nothing.
            Console.WriteLine($"TranslateLanguage WELCOME: {MelvaTia.TranslateLanguage("WELCOME")}");
            // Read synchronously as a struct; it describes the most recent request the kit
            // recorded.
            MelvaTiaTraceHint hint = MelvaTia.GetTraceHint();
            Console.WriteLine($"GetTraceHint: {hint.Result} {hint.ServiceProtocol} {hint.Uuid} {hint.SessionId}");

            Call("SetStat WINS 1", MelvaTia.SetStat("WINS", 1));
            Call("GetStat WINS", MelvaTia.GetStat("WINS"));
            Call("GetAchievement FIRST_WIN", MelvaTia.GetAchievement("FIRST_WIN"));
            Call("GetAllAchievement", MelvaTia.GetAllAchievement());
            Call("GetRank WINS", MelvaTia.GetRank("WINS", 1, 3, true));
            // Asked three times: before SetGameProfile, after it, and after
            // SetPopupDisallowed(101, 7), so the printed lists can be compared.
            Call("GetAutoPopup", MelvaTia.GetAutoPopup());
            Call("SetGameProfile", MelvaTia.SetGameProfile("world-1", 42));
            Call("GetAutoPopup", MelvaTia.GetAutoPopup());
            Call("GetManualPopup event", MelvaTia.GetManualPopup("event"));
            Call("GetNewsPopup", MelvaTia.GetNewsPopup());
            Call("GetCouponPopup", MelvaTia.GetCouponPopup());
            Call("GetCommunityPopup", MelvaTia.GetCommunityPopup());
            Call("SetPopupDisallowed 101", MelvaTia.SetPopupDisallowed(101, 7));
            Call("GetAutoPopup", MelvaTia.GetAutoPopup());
            // The count passed with the array must match it; here it is parameters.Length, which
            // is 1.
            var parameters = new[] { new MelvaTiaCustomEventParameter { Name = "stage", Value = "3" } };
            Call("StashCustomEvent", MelvaTia.StashCustomEvent("clear", "play", "stage", 1.5f, parameters, parameters.Length));

            // Stays 0 unless OnStartPurchase fires, and in that case ConfirmPurchase below
            // receives 0.
            long transactionMasterNo = 0;
            // The += keeps the printing handler, so both handlers run in order. It works after
            // Initialize because the wrapper reads this field each time the callback fires.
            callback.OnStartPurchase += purchase => transactionMasterNo = purchase.TransactionMasterNo;
            // Called before and after IAPInit so the two results can be compared.
            Call("FetchShopCategories", MelvaTia.FetchShopCategories());
            Call("IAPInit", MelvaTia.IAPInit("example-shop-key"));
            Call("FetchShopCategories", MelvaTia.FetchShopCategories());
            Call("FetchProducts GEMS", MelvaTia.FetchProducts("GEMS", false));
            var order = new[] { new MelvaTiaOrderProduct { ProductId = 1001, Amount = 1 } };
            // The pump inside Call delivers OnStartPurchase, which sets transactionMasterNo before
            // ConfirmPurchase reads it on the next line.
            Call("StartPurchase", MelvaTia.StartPurchase(order, order.Length));
            Call("ConfirmPurchase", MelvaTia.ConfirmPurchase(transactionMasterNo));
            // Answered synchronously with no callback.
            MelvaTiaPurchaseVerification verification = MelvaTia.VerifyPurchase("GEMS", 1001);
            Console.WriteLine($"VerifyPurchase: {verification.Result} purchased={verification.IsPurchased}");
            Call("FetchInventory", MelvaTia.FetchInventory());

            // Pushes notices 0, 1 and 2 in turn, each followed by its own pump, so OnRenewToken,
            // OnOverImmersion and OnShutdown print under their push lines.
            for (int notice = 0; notice < 3; notice++)
                Call($"Push notice {notice}", DalsaZoStandIn_Push(notice));

            // Not sent through Call, because once uninitialized, RunCallback only returns
            // CoreNotInitialize.
            Console.WriteLine($"Uninitialize: {MelvaTia.Uninitialize()}");
        }
    }
}
