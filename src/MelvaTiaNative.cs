using System;
using System.Runtime.InteropServices;

namespace DalsaZo.NET
{
	/// <summary>
	/// Every entry point binds to CORE_LIBRARY_NAME with Cdecl. String arguments go over as LPStr,
	/// so they are single-byte ANSI text. Bool arguments are marshaled as I1, a one-byte value, not
	/// the default four-byte Win32 BOOL. Calls that return MelvaTiaResult only report whether the
	/// request was accepted. Their data arrives later through the matching MelvaTiaCallback
	/// delegate, which the class comment says fires when MelvaTia_RunCallback() runs, on the main
	/// thread. MelvaTia_StartPurchase and MelvaTia_StashCustomEvent take an array and its count
	/// separately, so the count passed must not exceed the array length.
	/// </summary>
	class MelvaTiaNative
	{

		#region Initialization
		/// Initializes the DalsaZo when the target application is executed
		/// @relate com.caldafen.platform.pc.MelvaTiaClient.initialize()
		/// @param config [MelvaTiaConfig] SDK setting
		/// @param callbacks [MelvaTiaCallback] Callback function pointer list
		/// @return 결과정보
		[System.Runtime.InteropServices.DllImport(GlobalConstant.CORE_LIBRARY_NAME, CallingConvention = GlobalConstant.CPP_LIBRARY_FUNCTION_CALLING_CONVENTION)]
		public static extern MelvaTiaResult MelvaTia_Init(ref MelvaTiaConfig config, ref NativeCallback callbacks);

		/// Terminate the DalsaZo
		[System.Runtime.InteropServices.DllImport(GlobalConstant.CORE_LIBRARY_NAME, CallingConvention = GlobalConstant.CPP_LIBRARY_FUNCTION_CALLING_CONVENTION)]
		public static extern MelvaTiaResult MelvaTia_UnInit();

		/// Get the DalsaZo initialization state
		[System.Runtime.InteropServices.DllImport(GlobalConstant.CORE_LIBRARY_NAME, CallingConvention = GlobalConstant.CPP_LIBRARY_FUNCTION_CALLING_CONVENTION)]
		public static extern MelvaTiaInitializationState MelvaTia_GetInitState();

		/// Process the DalsaZo event
		/// @relate com.caldafen.platform.pc.MelvaTiaClient.runCallback()
		[System.Runtime.InteropServices.DllImport(GlobalConstant.CORE_LIBRARY_NAME, CallingConvention = GlobalConstant.CPP_LIBRARY_FUNCTION_CALLING_CONVENTION)]
		public static extern MelvaTiaResult MelvaTia_RunCallback();
		#endregion

		#region User Profiles
		/// 토큰 정보 조회 요청
		/// @relate com.caldafen.platform.pc.MelvaTiaClient.getToken()
		[System.Runtime.InteropServices.DllImport(GlobalConstant.CORE_LIBRARY_NAME, CallingConvention = GlobalConstant.CPP_LIBRARY_FUNCTION_CALLING_CONVENTION)]
		public static extern MelvaTiaResult MelvaTia_GetToken();

		/// 유저 정보 조회 요청
		/// @relate com.caldafen.platform.pc.MelvaTiaClient.getUser()
		[System.Runtime.InteropServices.DllImport(GlobalConstant.CORE_LIBRARY_NAME, CallingConvention = GlobalConstant.CPP_LIBRARY_FUNCTION_CALLING_CONVENTION)]
		public static extern MelvaTiaResult MelvaTia_GetUser();

		/// 게임 소유권 확인 요청
		/// @relate com.caldafen.platform.pc.MelvaTiaClient.getOwnership()
		[System.Runtime.InteropServices.DllImport(GlobalConstant.CORE_LIBRARY_NAME, CallingConvention = GlobalConstant.CPP_LIBRARY_FUNCTION_CALLING_CONVENTION)]
		public static extern MelvaTiaResult MelvaTia_GetOwnership();

		/// 사용자 게임 정보 조회 요청
		/// @relate com.caldafen.platform.pc.MelvaTiaClient.getStat()
		/// @param statId 게임 정보 식별자
		[System.Runtime.InteropServices.DllImport(GlobalConstant.CORE_LIBRARY_NAME, CallingConvention = GlobalConstant.CPP_LIBRARY_FUNCTION_CALLING_CONVENTION)]
		public static extern MelvaTiaResult MelvaTia_GetStat([MarshalAs(UnmanagedType.LPStr)] String statId);

		/// 사용자 게임 정보 설정 요청
		/// @relate com.caldafen.platform.pc.MelvaTiaClient.postStat()
		/// @param statId 게임 정보 식별자
		/// @param statValue 게임 정보 데이터 값
		[System.Runtime.InteropServices.DllImport(GlobalConstant.CORE_LIBRARY_NAME, CallingConvention = GlobalConstant.CPP_LIBRARY_FUNCTION_CALLING_CONVENTION)]
		public static extern MelvaTiaResult MelvaTia_SetStat([MarshalAs(UnmanagedType.LPStr)] String statId, System.Int32 statValue);

		/// 사용자 목표 달성 조회 요청
		/// @relate com.caldafen.platform.pc.MelvaTiaClient.getAchievement()
		/// @param achievementId 목표 달성 식별자
		[System.Runtime.InteropServices.DllImport(GlobalConstant.CORE_LIBRARY_NAME, CallingConvention = GlobalConstant.CPP_LIBRARY_FUNCTION_CALLING_CONVENTION)]
		public static extern MelvaTiaResult MelvaTia_GetAchievement([MarshalAs(UnmanagedType.LPStr)] String achievementId);

		/// 사용자 모든 목표 달성 조회 요청
		/// @relate com.caldafen.platform.pc.MelvaTiaClient.getAllAchievement()
		[System.Runtime.InteropServices.DllImport(GlobalConstant.CORE_LIBRARY_NAME, CallingConvention = GlobalConstant.CPP_LIBRARY_FUNCTION_CALLING_CONVENTION)]
		public static extern MelvaTiaResult MelvaTia_GetAllAchievement();

		/// 리더보드 프로필 정보 조회 요청
		/// @relate com.caldafen.platform.pc.MelvaTiaClient.getRank()
		/// @param leaderboardId 리더보드 식별자
		/// @param pageIndex 페이징 위치
		/// @param pageSize 페이징 크기
		/// @param includeMyRank 요청자 포함 여부
		[System.Runtime.InteropServices.DllImport(GlobalConstant.CORE_LIBRARY_NAME, CallingConvention = GlobalConstant.CPP_LIBRARY_FUNCTION_CALLING_CONVENTION)]
		public static extern MelvaTiaResult MelvaTia_GetRank([MarshalAs(UnmanagedType.LPStr)] String leaderboardId, uint pageIndex, uint pageSize, [MarshalAs(UnmanagedType.I1)] bool includeMyRank);

		/// 게임 캐릭터 정보 설정 요청
		/// @relate com.caldafen.platform.pc.MelvaTiaClient.setGameProfile()
		/// @param worldId 서버 식별자
		/// @param characterNo 캐릭터 식별자
		[System.Runtime.InteropServices.DllImport(GlobalConstant.CORE_LIBRARY_NAME, CallingConvention = GlobalConstant.CPP_LIBRARY_FUNCTION_CALLING_CONVENTION)]
		public static extern MelvaTiaResult MelvaTia_SetGameProfile([MarshalAs(UnmanagedType.LPStr)] String worldId, System.Int64 characterNo);
		#endregion

		#region Popups
		/// 자동 팝업 정보 조회 요청
		/// @relate com.caldafen.platform.pc.MelvaTiaClient.getAutoPopup()
		[System.Runtime.InteropServices.DllImport(GlobalConstant.CORE_LIBRARY_NAME, CallingConvention = GlobalConstant.CPP_LIBRARY_FUNCTION_CALLING_CONVENTION)]
		public static extern MelvaTiaResult MelvaTia_GetAutoPopup();

		/// 수동 팝업 정보 조회 요청
		/// @relate com.caldafen.platform.pc.MelvaTiaClient.getManualPopup()
		/// @param resourceKey 리소스 식별자
		[System.Runtime.InteropServices.DllImport(GlobalConstant.CORE_LIBRARY_NAME, CallingConvention = GlobalConstant.CPP_LIBRARY_FUNCTION_CALLING_CONVENTION)]
		public static extern MelvaTiaResult MelvaTia_GetManualPopup([MarshalAs(UnmanagedType.LPStr)] String resourceKey);

		/// 뉴스 팝업 정보 조회 요청
		/// @relate com.caldafen.platform.pc.MelvaTiaClient.getNewsPopup()
		[System.Runtime.InteropServices.DllImport(GlobalConstant.CORE_LIBRARY_NAME, CallingConvention = GlobalConstant.CPP_LIBRARY_FUNCTION_CALLING_CONVENTION)]
		public static extern MelvaTiaResult MelvaTia_GetNewsPopup();

		/// 쿠폰 팝업 정보 조회 요청
		/// @relate com.caldafen.platform.pc.MelvaTiaClient.getCouponPopup()
		[System.Runtime.InteropServices.DllImport(GlobalConstant.CORE_LIBRARY_NAME, CallingConvention = GlobalConstant.CPP_LIBRARY_FUNCTION_CALLING_CONVENTION)]
		public static extern MelvaTiaResult MelvaTia_GetCouponPopup();

		/// 커뮤니티 팝업 정보 조회 요청
		/// @relate com.caldafen.platform.pc.MelvaTiaClient.getCommunityPopup()
		[System.Runtime.InteropServices.DllImport(GlobalConstant.CORE_LIBRARY_NAME, CallingConvention = GlobalConstant.CPP_LIBRARY_FUNCTION_CALLING_CONVENTION)]
		public static extern MelvaTiaResult MelvaTia_GetCommunityPopup();

		/// 팝업 금지 설정 요청
		/// @relate com.caldafen.platform.pc.MelvaTiaClient.setPopupDisallowed()
		/// @param popupId 팝업 식별자
		/// @param days 금지 기간
		[System.Runtime.InteropServices.DllImport(GlobalConstant.CORE_LIBRARY_NAME, CallingConvention = GlobalConstant.CPP_LIBRARY_FUNCTION_CALLING_CONVENTION)]
		public static extern MelvaTiaResult MelvaTia_SetPopupDisallowed(System.Int32 popupId, System.Int32 days);
		#endregion

		#region Misc
		/// SDK 버전 정보 조회
		/// @relate com.caldafen.platform.pc.MelvaTiaClient.getSDKVersion()
		[System.Runtime.InteropServices.DllImport(GlobalConstant.CORE_LIBRARY_NAME, CallingConvention = GlobalConstant.CPP_LIBRARY_FUNCTION_CALLING_CONVENTION)]
		public static extern IntPtr MelvaTia_GetSDKVersion();

		/// SDK 지원 언어 설정
		/// @relate com.caldafen.platform.pc.MelvaTiaClient.setLanguage()
		/// @param language 선택한 언어
		[System.Runtime.InteropServices.DllImport(GlobalConstant.CORE_LIBRARY_NAME, CallingConvention = GlobalConstant.CPP_LIBRARY_FUNCTION_CALLING_CONVENTION)]
		public static extern MelvaTiaResult MelvaTia_SetLanguage([MarshalAs(UnmanagedType.LPStr)] String language);

		/// SDK 지원 언어 번역
		/// @relate com.caldafen.platform.pc.MelvaTiaClient.translateLanguage()
		/// @param stringId 언어 식별자
		[System.Runtime.InteropServices.DllImport(GlobalConstant.CORE_LIBRARY_NAME, CallingConvention = GlobalConstant.CPP_LIBRARY_FUNCTION_CALLING_CONVENTION)]
		public static extern IntPtr MelvaTia_TranslateLanguage([MarshalAs(UnmanagedType.LPStr)] String stringId);

		/// 커스텀 이벤트 전송 처리 요청
		/// @relate com.caldafen.platform.pc.MelvaTiaClient.stashCustomEvent()
		/// @param name 이벤트 명칭
		/// @param category1 대분류 정보
		/// @param category2 소분류 정보
		/// @param simpleValue 간편값 정보
		/// @param const&parameters 배열 값 정보
		/// @param parametersSize 실제 배열 데이터 수
		[System.Runtime.InteropServices.DllImport(GlobalConstant.CORE_LIBRARY_NAME, CallingConvention = GlobalConstant.CPP_LIBRARY_FUNCTION_CALLING_CONVENTION)]
		public static extern MelvaTiaResult MelvaTia_StashCustomEvent([MarshalAs(UnmanagedType.LPStr)] String name, [MarshalAs(UnmanagedType.LPStr)] String category1, [MarshalAs(UnmanagedType.LPStr)] String category2, System.Single simpleValue, [In, Out] MelvaTiaCustomEventParameter[] parameters, System.Int32 parametersSize);

		/// <summary>
		/// Returns InternalTraceHint by value, so its layout must match the native struct field for
		/// field.
		/// </summary>
		[System.Runtime.InteropServices.DllImport(GlobalConstant.CORE_LIBRARY_NAME, CallingConvention = GlobalConstant.CPP_LIBRARY_FUNCTION_CALLING_CONVENTION)]
		public static extern InternalTraceHint MelvaTia_GetTraceHint();
		#endregion

		#region Shop
		/// 결제 카테고리 조회 요청
		/// @relate com.caldafen.platform.pc.MelvaTiaClient.fetchShopCategories()
		[System.Runtime.InteropServices.DllImport(GlobalConstant.CORE_LIBRARY_NAME, CallingConvention = GlobalConstant.CPP_LIBRARY_FUNCTION_CALLING_CONVENTION)]
		public static extern MelvaTiaResult MelvaTia_FetchShopCategories();

		/// 결제 초기화 요청
		/// @relate com.caldafen.platform.pc.MelvaTiaClient.iapInit()
		/// @param shopKey 상점 식별자
		[System.Runtime.InteropServices.DllImport(GlobalConstant.CORE_LIBRARY_NAME, CallingConvention = GlobalConstant.CPP_LIBRARY_FUNCTION_CALLING_CONVENTION)]
		public static extern MelvaTiaResult MelvaTia_IAPInit([MarshalAs(UnmanagedType.LPStr)] String shopKey);

		/// 결제 상품 조회 요청
		/// @relate com.caldafen.platform.pc.MelvaTiaClient.fetchProducts()
		/// @param categoryId 카테고리 식별자
		/// @param isRefresh 갱신 여부
		[System.Runtime.InteropServices.DllImport(GlobalConstant.CORE_LIBRARY_NAME, CallingConvention = GlobalConstant.CPP_LIBRARY_FUNCTION_CALLING_CONVENTION)]
		public static extern MelvaTiaResult MelvaTia_FetchProducts([MarshalAs(UnmanagedType.LPStr)] String categoryId, [MarshalAs(UnmanagedType.I1)] bool isRefresh);

		/// 결제 요청
		/// @relate com.caldafen.platform.pc.MelvaTiaClient.startPurchase()
		/// @param products[MelvaTiaOrderProduct] 결제 정보
		/// @param productsSize 결제 개수
		[System.Runtime.InteropServices.DllImport(GlobalConstant.CORE_LIBRARY_NAME, CallingConvention = GlobalConstant.CPP_LIBRARY_FUNCTION_CALLING_CONVENTION)]
		public static extern MelvaTiaResult MelvaTia_StartPurchase([In, Out] MelvaTiaOrderProduct[] products, System.Int32 productsSize);

		/// 결제 확인 요청
		/// @relate com.caldafen.platform.pc.MelvaTiaClient.confirmPurchase()
		/// @param transactionMasterNo 트랜젝션 정보
		[System.Runtime.InteropServices.DllImport(GlobalConstant.CORE_LIBRARY_NAME, CallingConvention = GlobalConstant.CPP_LIBRARY_FUNCTION_CALLING_CONVENTION)]
		public static extern MelvaTiaResult MelvaTia_ConfirmPurchase(System.Int64 transactionMasterNo);

		/// 구매 검증 요청
		/// @relate com.caldafen.platform.pc.MelvaTiaClient.verifyPurchase()
		/// @param categoryId 카테고리 식별자
		/// @param productId 상품 식별자
		[System.Runtime.InteropServices.DllImport(GlobalConstant.CORE_LIBRARY_NAME, CallingConvention = GlobalConstant.CPP_LIBRARY_FUNCTION_CALLING_CONVENTION)]
		public static extern InternalPurchaseVerification MelvaTia_VerifyPurchase([MarshalAs(UnmanagedType.LPStr)] String categoryId, System.Int64 productId);

		/// 결제 인벤토리 조회 요청
		/// @relate com.caldafen.platform.pc.MelvaTiaClient.fetchInventory()
		[System.Runtime.InteropServices.DllImport(GlobalConstant.CORE_LIBRARY_NAME, CallingConvention = GlobalConstant.CPP_LIBRARY_FUNCTION_CALLING_CONVENTION)]
		public static extern MelvaTiaResult MelvaTia_FetchInventory();
		#endregion

	}
}
