/*
 * Entry of the library: one static method for each MelvaTiaNative entry, named after it without
 * the MelvaTia_ prefix. Initialize turns the caller's MelvaTiaCallback into the NativeCallback
 * table, and the native strings and by-value structs come back as managed values.
 */
using System;
using System.Runtime.InteropServices;

namespace DalsaZo.NET
{
    /// <summary>
    /// Requests return only whether the kit took them; their answers reach MelvaTiaCallback later,
    /// during RunCallback. The few methods that return data directly convert native strings and
    /// by-value structs here.
    /// </summary>
    public static class MelvaTia
    {
        /// <summary>
        /// Holds the native delegates while the native side keeps their pointers, so that the
        /// collector does not free them.
        /// </summary>
        static NativeCallback nativeCallback;

        /// <summary>
        /// Reads the single T at data by converting an array of length 1 with the same
        /// Marshaller.Convert used for lists, then returns element 0.
        /// </summary>
        static T Read<T>(IntPtr data)
        {
            return Marshaller.Convert<T>(1, data)[0];
        }

        #region Initialization
        /// <summary>
        /// Builds a NativeCallback whose delegates turn native arguments into managed values and
        /// forward them to the matching field of callback. Each lambda reads that field with ?.
        /// when it fires, so an unset field is skipped and a field assigned after Initialize still
        /// takes effect. The table is kept in nativeCallback only on NoError. A refused call,
        /// including a second Initialize answered with CoreAlreadyInitialize, leaves the earlier
        /// table and callback object in place.
        /// </summary>
        public static MelvaTiaResult Initialize(MelvaTiaConfig config, MelvaTiaCallback callback)
        {
            NativeCallback table = new NativeCallback();
            // With a null callback every table entry stays null and the native side is handed that
            // empty table; the tests expect InvalidCallback for it.
            if (callback != null)
            {
                // Codes and states cross the boundary as plain values and pass through unchanged.
                table.OnError = code => callback.OnError?.Invoke(code);
                table.OnInitializationComplete = initState => callback.OnInitializationComplete?.Invoke(initState);
                // A single struct arrives as a pointer, and Read turns it into a managed value
                // before the handler sees it.
                table.OnToken = data => callback.OnToken?.Invoke(Read<MelvaTiaToken>(data));
                table.OnUser = data => callback.OnUser?.Invoke(Read<MelvaTiaUser>(data));
                table.OnOwnership = data => callback.OnOwnership?.Invoke(Read<MelvaTiaOwnership>(data));
                table.OnStat = data => callback.OnStat?.Invoke(Read<MelvaTiaStat>(data));
                table.OnSetStat = data => callback.OnSetStat?.Invoke(Read<MelvaTiaStatValue>(data));
                table.OnAchievement = data => callback.OnAchievement?.Invoke(Read<MelvaTiaAchievement>(data));
                // A list arrives as a pointer and an element count, and Convert builds an array of
                // exactly count elements.
                table.OnAllAchievement = (list, count) => callback.OnAllAchievement?.Invoke(Marshaller.Convert<MelvaTiaAchievement>(count, list));
                // The rows array is sized by the count argument, not by the page's ListCount
                // field.
                table.OnRank = (data, list, count) => callback.OnRank?.Invoke(Read<MelvaTiaRankPage>(data), Marshaller.Convert<MelvaTiaRank>(count, list));
                table.OnAutoPopup = (list, count) => callback.OnAutoPopup?.Invoke(Marshaller.Convert<MelvaTiaPopup>(count, list));
                table.OnManualPopup = (list, count) => callback.OnManualPopup?.Invoke(Marshaller.Convert<MelvaTiaPopup>(count, list));
                table.OnNewsPopup = (list, count) => callback.OnNewsPopup?.Invoke(Marshaller.Convert<MelvaTiaPopup>(count, list));
                table.OnCouponPopup = (list, count) => callback.OnCouponPopup?.Invoke(Marshaller.Convert<MelvaTiaPopup>(count, list));
                table.OnCommunityPopup = (list, count) => callback.OnCommunityPopup?.Invoke(Marshaller.Convert<MelvaTiaPopup>(count, list));
                // Same shape as OnRank: the event comes from data, and its parameters come from
                // list and count.
                table.OnStashCustomEvent = (data, list, count) => callback.OnStashCustomEvent?.Invoke(Read<MelvaTiaCustomEvent>(data), Marshaller.Convert<MelvaTiaCustomEventParameter>(count, list));
                table.OnRenewToken = data => callback.OnRenewToken?.Invoke(Read<MelvaTiaToken>(data));
                table.OnOverImmersion = data => callback.OnOverImmersion?.Invoke(Read<MelvaTiaOverImmersion>(data));
                table.OnShutdown = data => callback.OnShutdown?.Invoke(Read<MelvaTiaShutdown>(data));
                table.OnFetchShopCategories = (list, count) => callback.OnFetchShopCategories?.Invoke(Marshaller.Convert<MelvaTiaShopCategory>(count, list));
                table.OnFetchProducts = (list, count) => callback.OnFetchProducts?.Invoke(Marshaller.Convert<MelvaTiaProduct>(count, list));
                table.OnStartPurchase = data => callback.OnStartPurchase?.Invoke(Read<MelvaTiaPurchase>(data));
                table.OnConfirmPurchase = data => callback.OnConfirmPurchase?.Invoke(Read<MelvaTiaPurchase>(data));
                // Inventory entries share the MelvaTiaOrderProduct layout used for orders.
                table.OnFetchInventory = (list, count) => callback.OnFetchInventory?.Invoke(Marshaller.Convert<MelvaTiaOrderProduct>(count, list));
            }
            // Both structs go by reference; the table's function pointers are laid out in
            // NativeCallback field order.
            MelvaTiaResult result = MelvaTiaNative.MelvaTia_Init(ref config, ref table);
            // Keeping table in the static field keeps its delegates reachable. On failure nothing
            // holds them once this method returns.
            if (result == MelvaTiaResult.NoError)
                nativeCallback = table;
            return result;
        }

        public static MelvaTiaResult Uninitialize() { return MelvaTiaNative.MelvaTia_UnInit(); }
        public static MelvaTiaInitializationState GetInitState() { return MelvaTiaNative.MelvaTia_GetInitState(); }
        /// <summary>
        /// Callbacks queued by earlier requests are delivered during this call; the tests show none
        /// reach the handlers before it.
        /// </summary>
        public static MelvaTiaResult RunCallback() { return MelvaTiaNative.MelvaTia_RunCallback(); }
        #endregion

        #region User Profiles
        /// <summary>
        /// Returns NoError when the request is taken. A failure found after that comes as a code
        /// through OnError during RunCallback, and before Initialize the result is
        /// CoreNotInitialize.
        /// </summary>
        public static MelvaTiaResult GetToken() { return MelvaTiaNative.MelvaTia_GetToken(); }
        public static MelvaTiaResult GetUser() { return MelvaTiaNative.MelvaTia_GetUser(); }
        public static MelvaTiaResult GetOwnership() { return MelvaTiaNative.MelvaTia_GetOwnership(); }
        public static MelvaTiaResult GetStat(String statId) { return MelvaTiaNative.MelvaTia_GetStat(statId); }
        public static MelvaTiaResult SetStat(String statId, Int32 statValue) { return MelvaTiaNative.MelvaTia_SetStat(statId, statValue); }
        public static MelvaTiaResult GetAchievement(String achievementId) { return MelvaTiaNative.MelvaTia_GetAchievement(achievementId); }
        public static MelvaTiaResult GetAllAchievement() { return MelvaTiaNative.MelvaTia_GetAllAchievement(); }
        /// <summary>
        /// The answer comes as one OnRank call carrying the page and its rows; the example asks for
        /// page 1 with a page size of 3.
        /// </summary>
        public static MelvaTiaResult GetRank(String leaderboardId, uint pageIndex, uint pageSize, bool includeMyRank) { return MelvaTiaNative.MelvaTia_GetRank(leaderboardId, pageIndex, pageSize, includeMyRank); }
        public static MelvaTiaResult SetGameProfile(String worldId, Int64 characterNo) { return MelvaTiaNative.MelvaTia_SetGameProfile(worldId, characterNo); }
        #endregion

        #region Popups
        public static MelvaTiaResult GetAutoPopup() { return MelvaTiaNative.MelvaTia_GetAutoPopup(); }
        public static MelvaTiaResult GetManualPopup(String resourceKey) { return MelvaTiaNative.MelvaTia_GetManualPopup(resourceKey); }
        public static MelvaTiaResult GetNewsPopup() { return MelvaTiaNative.MelvaTia_GetNewsPopup(); }
        public static MelvaTiaResult GetCouponPopup() { return MelvaTiaNative.MelvaTia_GetCouponPopup(); }
        public static MelvaTiaResult GetCommunityPopup() { return MelvaTiaNative.MelvaTia_GetCommunityPopup(); }
        /// <summary>
        /// Takes a PopupId as delivered in MelvaTiaPopup, plus a number of days.
        /// </summary>
        public static MelvaTiaResult SetPopupDisallowed(Int32 popupId, Int32 days) { return MelvaTiaNative.MelvaTia_SetPopupDisallowed(popupId, days); }
        #endregion

        #region Misc
        /// <summary>
        /// PtrToStringAnsi gives null for a zero pointer.
        /// </summary>
        public static String GetSDKVersion() { return Marshal.PtrToStringAnsi(MelvaTiaNative.MelvaTia_GetSDKVersion()); }
        public static MelvaTiaResult SetLanguage(String language) { return MelvaTiaNative.MelvaTia_SetLanguage(language); }

        /// <summary>
        /// The translated text is a UTF-16 string, like every other text the platform shows.
        /// </summary>
        public static String TranslateLanguage(String stringId) { return Marshal.PtrToStringUni(MelvaTiaNative.MelvaTia_TranslateLanguage(stringId)); }

        /// <summary>
        /// parametersSize is passed as given, separately from the array, so the caller must keep it
        /// equal to parameters.Length.
        /// </summary>
        public static MelvaTiaResult StashCustomEvent(String name, String category1, String category2, Single simpleValue, MelvaTiaCustomEventParameter[] parameters, Int32 parametersSize)
        {
            return MelvaTiaNative.MelvaTia_StashCustomEvent(name, category1, category2, simpleValue, parameters, parametersSize);
        }

        /// <summary>
        /// Converts each ANSI pointer of the by-value InternalTraceHint into a string at once, and
        /// a zero pointer becomes null. The tests show the hint follows the latest request even
        /// when it was refused.
        /// </summary>
        public static MelvaTiaTraceHint GetTraceHint()
        {
            InternalTraceHint hint = MelvaTiaNative.MelvaTia_GetTraceHint();
            return new MelvaTiaTraceHint
            {
                Result = hint.Result,
                SessionId = Marshal.PtrToStringAnsi(hint.SessionId),
                RefSessionId = Marshal.PtrToStringAnsi(hint.RefSessionId),
                Uuid = Marshal.PtrToStringAnsi(hint.Uuid),
                ServiceProtocol = Marshal.PtrToStringAnsi(hint.ServiceProtocol),
                RefSourceType = Marshal.PtrToStringAnsi(hint.RefSourceType)
            };
        }
        #endregion

        #region Shop
        public static MelvaTiaResult FetchShopCategories() { return MelvaTiaNative.MelvaTia_FetchShopCategories(); }
        public static MelvaTiaResult IAPInit(String shopKey) { return MelvaTiaNative.MelvaTia_IAPInit(shopKey); }
        public static MelvaTiaResult FetchProducts(String categoryId, bool isRefresh) { return MelvaTiaNative.MelvaTia_FetchProducts(categoryId, isRefresh); }
        /// <summary>
        /// productsSize must likewise equal products.Length. The purchase's TransactionMasterNo
        /// arrives later through OnStartPurchase and is what ConfirmPurchase takes.
        /// </summary>
        public static MelvaTiaResult StartPurchase(MelvaTiaOrderProduct[] products, Int32 productsSize) { return MelvaTiaNative.MelvaTia_StartPurchase(products, productsSize); }
        public static MelvaTiaResult ConfirmPurchase(Int64 transactionMasterNo) { return MelvaTiaNative.MelvaTia_ConfirmPurchase(transactionMasterNo); }

        public static MelvaTiaPurchaseVerification VerifyPurchase(String categoryId, Int64 productId)
        {
            InternalPurchaseVerification verification = MelvaTiaNative.MelvaTia_VerifyPurchase(categoryId, productId);
            // The native bool comes back as a byte, and any nonzero value counts as purchased, so
            // 1 gives true and 0 gives false.
            return new MelvaTiaPurchaseVerification { Result = verification.Result, IsPurchased = verification.IsPurchased != 0 };
        }

        public static MelvaTiaResult FetchInventory() { return MelvaTiaNative.MelvaTia_FetchInventory(); }
        #endregion
    }
}
