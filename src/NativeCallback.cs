/*
 * Callback table that MelvaTia_Init takes by reference: one native function pointer for each
 * MelvaTiaCallback field, in the same order. A struct comes across as a pointer to it, and a list
 * as a pointer and a count for Marshaller.Convert.
 */
using System;
using System.Runtime.InteropServices;

namespace DalsaZo.NET
{
    /// <summary>
    /// Sequential layout with Pack = 4 makes the fields a row of function pointers in declaration
    /// order. Adding, removing or reordering a field shifts every entry after it as the native side
    /// sees them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    struct NativeCallback
    {
        /// <summary>
        /// Every delegate type here is marshaled with the calling convention from GlobalConstant,
        /// which must match how the native library calls them.
        /// </summary>
        [UnmanagedFunctionPointer(GlobalConstant.CPP_LIBRARY_CALLBACK_CALLING_CONVENTION)]
        public delegate void ResultDelegate(MelvaTiaResult result);
        [UnmanagedFunctionPointer(GlobalConstant.CPP_LIBRARY_CALLBACK_CALLING_CONVENTION)]
        public delegate void InitializationStateDelegate(MelvaTiaInitializationState initState);
        /// <summary>
        /// Receives a pointer to one struct, which MelvaTia reads through Read.
        /// </summary>
        [UnmanagedFunctionPointer(GlobalConstant.CPP_LIBRARY_CALLBACK_CALLING_CONVENTION)]
        public delegate void DataDelegate(IntPtr data);
        [UnmanagedFunctionPointer(GlobalConstant.CPP_LIBRARY_CALLBACK_CALLING_CONVENTION)]
        public delegate void ListDelegate(IntPtr list, int count);
        /// <summary>
        /// Used where a header struct comes with its own list, that is, OnRank and
        /// OnStashCustomEvent.
        /// </summary>
        [UnmanagedFunctionPointer(GlobalConstant.CPP_LIBRARY_CALLBACK_CALLING_CONVENTION)]
        public delegate void DataListDelegate(IntPtr data, IntPtr list, int count);

        /// <summary>
        /// An entry left null is passed as a null function pointer.
        /// </summary>
        public ResultDelegate OnError;
        public InitializationStateDelegate OnInitializationComplete;
        public DataDelegate OnToken;
        public DataDelegate OnUser;
        public DataDelegate OnOwnership;
        public DataDelegate OnStat;
        public DataDelegate OnSetStat;
        public DataDelegate OnAchievement;
        public ListDelegate OnAllAchievement;
        public DataListDelegate OnRank;
        public ListDelegate OnAutoPopup;
        public ListDelegate OnManualPopup;
        public ListDelegate OnNewsPopup;
        public ListDelegate OnCouponPopup;
        public ListDelegate OnCommunityPopup;
        public DataListDelegate OnStashCustomEvent;
        public DataDelegate OnRenewToken;
        public DataDelegate OnOverImmersion;
        public DataDelegate OnShutdown;
        public ListDelegate OnFetchShopCategories;
        public ListDelegate OnFetchProducts;
        public DataDelegate OnStartPurchase;
        public DataDelegate OnConfirmPurchase;
        public ListDelegate OnFetchInventory;
    }
}
