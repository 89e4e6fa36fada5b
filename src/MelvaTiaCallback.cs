namespace DalsaZo.NET
{
	/// 스토브 PC 클라이언트에서 발생한 이벤트를 처리하기 위한 함수의 함수 포인터의 모음
	/// @li 스토브 PC 클라이언트에서 발생한 이벤트는 `MelvaTia_RunCallback()` 수행 시 발생합니다.
	/// @li 스토브 PC 클라이언트에서 발생한 이벤트는 메인 스레드에서만 수행됩니다.
	public class MelvaTiaCallback
	{
		/// SDK 내부에서 발생한 에러 처리
		/// @param result 에러 내용
		public MelvaTiaErrorDelegate OnError;

		/// SDK가 초기화가 완료될 때 호출
		/// @param initState 초기화 상태값
		public MelvaTiaInitializationCompleteDelegate OnInitializationComplete;

		/// 토큰 정보 요청 결과 수신
		/// @param result 토큰 정보
		public MelvaTiaTokenDelegate OnToken;

		/// 유저 정보 조회 결과 수신
		/// @param result 유저 정보
		public MelvaTiaUserDelegate OnUser;

		/// 게임 소유권 확인 결과 수신
		/// @param ownership 게임 소유권 정보
		public MelvaTiaOwnershipDelegate OnOwnership;

		/// 게임 정보 요청 결과 수신
		/// @param result 게임 정보 수신 결과
		/// @param name 게임 정보 명칭
		/// @param value 게임 정보 데이터 값
		/// @param type 게임 정보 데이터 형식
		public MelvaTiaStatDelegate OnStat;

		/// 게임 정보 설정 결과 수신
		/// @param result 게임 정보 설정 결과
		/// @param name 게임 정보 명칭
		public MelvaTiaSetStatDelegate OnSetStat;

		/// 목표 달성 결과 수신
		/// @param result 목표 달성 정보 수신 결과
		/// @param isAlreadyAchieved 목표 달성 여부
		public MelvaTiaAchievementDelegate OnAchievement;

		/// 모든 목표 달성 결과 수신
		/// @param result 목표 달성 정보 수신 결과
		/// @param type 목표 달성 형식
		/// @param id 목표 달성 식별자
		/// @param isAchieved 목표 달성 여부
		public MelvaTiaAllAchievementDelegate OnAllAchievement;

		/// 리더보드 프로필 정보 수신 결과 수신
		/// @param result 리더보드 프로필 정보 수신 결과
		/// @param type 리더보드 프로필 정보 수신 형식
		/// @param name 리더보드 프로필 정보 명칭
		/// @param pageNum 리더보드 페이징 정보
		/// @param listCount 리더보드 프로필 요청 수량
		/// @param totalCount 리더보드 프로필 집계 수량
		public MelvaTiaRankDelegate OnRank;

		/// 자동 팝업 정보 수신 결과 수신
		/// @param result 팝업 정보 수신 결과
		public MelvaTiaAutoPopupDelegate OnAutoPopup;

		/// 수동 팝업 정보 수신 결과 수신
		/// @param result 팝업 정보 수신 결과
		public MelvaTiaManualPopupDelegate OnManualPopup;

		/// 뉴스 팝업 정보 수신 결과 수신
		/// @param result 팝업 정보 수신 결과
		public MelvaTiaNewsPopupDelegate OnNewsPopup;

		/// 쿠폰 팝업 정보 수신 결과 수신
		/// @param result 팝업 정보 수신 결과
		public MelvaTiaCouponPopupDelegate OnCouponPopup;

		/// 커뮤니티 팝업 정보 수신 결과 수신
		/// @param result 팝업 정보 수신 결과
		public MelvaTiaCommunityPopupDelegate OnCommunityPopup;

		/// 카스텀 이벤트 전송 처리 결과 수신
		/// @param result 카스텀 이벤트 전송 처리 결과
		public MelvaTiaStashCustomEventDelegate OnStashCustomEvent;

		/// 토큰 정보 갱신 결과 수신
		/// @param result 토큰 정보 갱신 결과
		public MelvaTiaRenewTokenDelegate OnRenewToken;

		/// 중복 로그인 정보 수신 결과 수신
		/// @param type 팝업 속성 값
		public MelvaTiaOverImmersionDelegate OnOverImmersion;

		/// The shutdown
		/// @param result 셧다운 결과
		public MelvaTiaShutdownDelegate OnShutdown;

		/// 결제 카테고리 조회 결과 수신
		/// @param result 결제 카테고리 조회 결과
		public MelvaTiaFetchShopCategoriesDelegate OnFetchShopCategories;

		/// 결제 상품 조회 결과 수신
		/// @param result 결제 상품 정보 수신 결과
		public MelvaTiaFetchProductsDelegate OnFetchProducts;

		/// 결제 주문 결과 수신
		/// @param result 결제 주문 결과
		/// @param transactionMasterNo 트랜젝션 정보
		public MelvaTiaStartPurchaseDelegate OnStartPurchase;

		/// 결제 확인 결과 수신
		/// @param result 결제 확인 결과
		public MelvaTiaConfirmPurchaseDelegate OnConfirmPurchase;

		/// 결제 내역 조회 결과 수신
		/// @param result 결제 내역 조회 결과
		public MelvaTiaFetchInventoryDelegate OnFetchInventory;


	}



}
