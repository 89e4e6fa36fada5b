/*
 * Defines one result-code enumeration shared by every service area of the kit. Zero means no
 * error, and each area owns its own block of numbers starting at a multiple of fifty. The values
 * are plain ints, so they can cross the native boundary unchanged, as in the Result field of
 * MelvaTiaTraceHint. The blocks leave gaps between them, and the last two codes, 900 and 901, sit
 * apart from every area block.
 */
namespace DalsaZo.NET
{
    /// <summary>
    /// Each member has an explicit value because a native caller sees the numbers, not the names.
    /// Renumbering a member, or inserting one without a value, would change what an existing number
    /// means. An int from outside that matches no member still casts to this type and prints as its
    /// number.
    /// </summary>
    public enum MelvaTiaResult
    {
        /// <summary>
        /// Zero is the only value named for no error, so a success check can compare against it
        /// alone.
        /// </summary>
        NoError                                 = 0,

        /// <summary>
        /// The block from 50 to 55 covers setup input: configuration, callbacks, log level and
        /// path, environment, and general parameters.
        /// </summary>
        InvalidConfig                           = 50,
        InvalidCallback                         = 51,
        InvalidLogLevel                         = 52,
        InvalidLogPath                          = 53,
        InvalidEnv                              = 54,
        InvalidParam                            = 55,

        CoreNotInitialize                       = 100,
        CoreAlreadyInitialize                   = 101,
        CoreTasksAllEmpty                       = 102,
        CoreCallbackExecuteNullPtr              = 103,

        SgupNotInitialize                       = 150,
        SgupTaskEmpty                           = 151,
        /// <summary>
        /// This member is marked obsolete, so any reference to it draws a compiler warning. The
        /// member and its number still exist, so an incoming 152 still converts to a named value.
        /// </summary>
        [System.Obsolete]
        SgupExternalError                       = 152,
        SgupOnTokenEmpty                        = 153,
        SgupOnUserInfoEmpty                     = 154,
        SgupTokenInvalid                        = 155,
        /// <summary>
        /// The 150 block also holds codes for two other areas, from 156 to 159, instead of giving
        /// them a range of their own.
        /// </summary>
        CommandNotInitialize                    = 156,
        EnvNotInitialize                        = 157,
        CommandTokenInvalid                     = 158,
        EnvTokenInvalid                         = 159,

        /// <summary>
        /// Only the first member of the 200 block carries the obsolete attribute; the members from
        /// 201 to 205 carry none.
        /// </summary>
        [System.Obsolete]
        OwnershipNotInitialize                  = 200,
        OwnershipTokenInvalid                   = 201,
        OwnershipTaskEmpty                      = 202,
        OwnershipOnOwnershipEmpty               = 203,
        OwnershipHttpError                      = 204,
        OwnershipResponseError                  = 205,

        StatsParamInvalid                       = 250,
        StatsTokenInvalid                       = 251,
        StatsTaskEmpty                          = 252,
        StatsOnStatEmpty                        = 253,
        StatsOnSetStatEmpty                     = 254,
        StatsHttpError                          = 255,
        StatsResponseError                      = 256,

        AchievementParamInvalid                 = 300,
        AchievementTokenInvalid                 = 301,
        AchievementTaskEmpty                    = 302,
        AchievementOnAchievementEmpty           = 303,
        AchievementOnAllAchievementEmpty        = 304,
        AchievementHttpError                    = 305,
        AchievementResponseError                = 306,

        LeaderboardParamInvalid                 = 350,
        LeaderboardTokenInvalid                 = 351,
        LeaderboardTaskEmpty                    = 352,
        LeaderboardOnRankEmpty                  = 353,
        LeaderboardHttpError                    = 354,
        LeaderboardResponseError                = 355,

        MemberTokenInvalid                      = 400,
        MemberTaskEmpty                         = 401,
        MemberHttpError                         = 402,
        MemberResponseError                     = 403,

        PopupParamInvalid                       = 450,
        PopupTokenInvalid                       = 451,
        PopupTaskEmpty                          = 452,
        PopupOnAutoPopupEmpty                   = 453,
        PopupOnManualPopupEmpty                 = 454,
        PopupOnNewsPopupEmpty                   = 455,
        PopupOnCouponPopupEmpty                 = 456,
        PopupOnCommunityPopupEmpty              = 457,
        PopupHttpError                          = 458,
        PopupResponseError                      = 459,
        PopupSetGameProfileNotCall              = 460,

        CustomLogParamInvalid                   = 500,
        CustomLogTaskEmpty                      = 501,
        CustomLogOnStashCustomEventEmpty        = 502,
        CustomLogHttpError                      = 503,
        CustomLogResponseError                  = 504,

        BillingParamInvalid                     = 550,
        BillingTaskEmpty                        = 551,
        BillingNotSetShopKey                    = 552,
        BillingOnFetchShopCategoriesEmpty       = 553,
        BillingOnFetchProductsEmpty             = 554,
        BillingOnStartPurchaseEmpty             = 555,
        BillingOnConfirmPurchaseEmpty           = 556,
        BillingOnFetchInventoryEmpty            = 557,
        /// <summary>
        /// Most area blocks place an HTTP error just before a response error, as at 558 and 559
        /// here.
        /// </summary>
        BillingHttpError                        = 558,
        BillingResponseError                    = 559,

        GlobalDomainTokenInvalid                = 600,
        GlobalDomainTaskEmpty                   = 601,
        GlobalDomainHttpError                   = 602,
        GlobalDomainResponseError               = 603,

        ShutdownTokenInvalid                    = 650,
        ShutdownTaskEmpty                       = 651,
        /// <summary>
        /// Like 152 and 200, this member is obsolete: referencing it warns at compile time, while
        /// 652 still maps to a name.
        /// </summary>
        [System.Obsolete]
        ShutdownTime                            = 652,
        ShutdownHttpError                       = 653,
        ShutdownResponseError                   = 654,

        TermsParamInvalid                       = 700,
        TermsTaskEmpty                          = 701,
        TermsOnFetchTermsAgreementEmpty         = 702,
        TermsHttpError                          = 703,
        TermsResponseError                      = 704,

        UnmanagedException                      = 900,
        ManagedException                        = 901
    };
}
