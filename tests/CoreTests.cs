/*
 * Tests the wrapper against the native library it loads. Each test checks that a request returns a
 * code at once and that its answer or later failure reaches the shared Callback object only when
 * RunCallback is pumped. Tests assign the Callback fields they watch. The first two drive
 * Initialize themselves, and the rest call Start. They cover the initialization lifecycle, the
 * refusal code for each bad config field, OnError, token renewal and the notices sent by
 * DalsaZoStandIn_Push, the user and ownership answers, translated texts and the trace hint.
 */
using System.Collections.Generic;
using Xunit;

namespace DalsaZo.NET.Tests
{
    public class CoreTests : StandInTest
    {
        /// <summary>
        /// Requests fail with CoreNotInitialize before Initialize and again after Uninitialize. In
        /// between, the completion callback is queued rather than raised by Initialize itself.
        /// </summary>
        [Fact]
        public void InitializeCompletesOnRunCallbackAndUninitializeEndsTheSession()
        {
            Assert.Equal(MelvaTiaResult.CoreNotInitialize, MelvaTia.GetToken());
            var states = new List<MelvaTiaInitializationState>();
            Callback.OnInitializationComplete = state => states.Add(state);

            Assert.Equal(MelvaTiaResult.NoError, MelvaTia.Initialize(Config(), Callback));
            Assert.Equal(MelvaTiaInitializationState.Initializing, MelvaTia.GetInitState());
            // Refused while the first session holds, and states stays empty, so neither Initialize
            // call delivered the completion.
            Assert.Equal(MelvaTiaResult.CoreAlreadyInitialize, MelvaTia.Initialize(Config(), Callback));
            Assert.Empty(states);
            MelvaTia.RunCallback();
            Assert.Equal(new[] { MelvaTiaInitializationState.Complete }, states);
            Assert.Equal(MelvaTiaInitializationState.Complete, MelvaTia.GetInitState());

            Assert.Equal(MelvaTiaResult.NoError, MelvaTia.Uninitialize());
            Assert.Equal(MelvaTiaInitializationState.None, MelvaTia.GetInitState());
            Assert.Equal(MelvaTiaResult.CoreNotInitialize, MelvaTia.GetUser());
            // After Uninitialize even the pump is refused, so nothing queued earlier can arrive.
            Assert.Equal(MelvaTiaResult.CoreNotInitialize, MelvaTia.RunCallback());
        }

        /// <summary>
        /// Each bad field gets its own code, and a null callback gets InvalidCallback. The final
        /// None shows that none of the refused calls started a session.
        /// </summary>
        [Fact]
        public void BadConfigOrMissingCallbackIsRefusedWithItsCode()
        {
            var noEnv = Config(); noEnv.Env = null;
            // GameId is refused when empty, not only when null.
            var noGame = Config(); noGame.GameId = "";
            var badLevel = Config(); badLevel.LogLevel = -1;
            var noPath = Config(); noPath.LogPath = null;
            Assert.Equal(MelvaTiaResult.InvalidEnv, MelvaTia.Initialize(noEnv, Callback));
            Assert.Equal(MelvaTiaResult.InvalidConfig, MelvaTia.Initialize(noGame, Callback));
            Assert.Equal(MelvaTiaResult.InvalidLogLevel, MelvaTia.Initialize(badLevel, Callback));
            Assert.Equal(MelvaTiaResult.InvalidLogPath, MelvaTia.Initialize(noPath, Callback));
            Assert.Equal(MelvaTiaResult.InvalidCallback, MelvaTia.Initialize(Config(), null));
            Assert.Equal(MelvaTiaInitializationState.None, MelvaTia.GetInitState());
        }

        /// <summary>
        /// The request is taken with NoError, and the failure arrives only as an OnError code
        /// during the pump.
        /// </summary>
        [Fact]
        public void RequestThatFailsAfterItWasTakenReachesOnError()
        {
            Start();
            var errors = new List<MelvaTiaResult>();
            Callback.OnError = result => errors.Add(result);
            Assert.Equal(MelvaTiaResult.NoError, MelvaTia.GetAchievement("NO_SUCH_ACHIEVEMENT"));
            Assert.Empty(errors);
            MelvaTia.RunCallback();
            Assert.Equal(new[] { MelvaTiaResult.AchievementResponseError }, errors);
        }

        [Fact]
        public void GetTokenAnswersTheRunsTokenAndARenewalBringsAnother()
        {
            Start();
            string token = null, renewed = null;
            Callback.OnToken = t => token = t.AccessToken;
            Callback.OnRenewToken = t => renewed = t.AccessToken;
            MelvaTia.GetToken();
            MelvaTia.RunCallback();
            Assert.False(string.IsNullOrEmpty(token));

            // Notice 0 queues a renewal that reaches OnRenewToken on the next pump, with an access
            // token different from the first.
            Assert.Equal(MelvaTiaResult.NoError, DalsaZoStandIn_Push(0));
            MelvaTia.RunCallback();
            Assert.False(string.IsNullOrEmpty(renewed));
            Assert.NotEqual(token, renewed);
        }

        [Fact]
        public void GetUserAnswersTheMemberWithTheWideNicknameIntact()
        {
            Start();
            var users = new List<MelvaTiaUser>();
            Callback.OnUser = user => users.Add(user);
            Assert.Equal(MelvaTiaResult.NoError, MelvaTia.GetUser());
            MelvaTia.RunCallback();
            var member = Assert.Single(users);
            Assert.Equal(10001UL, member.MemberNo);
            // The nickname mixes Hangul and Latin text, so any narrowing of the string marshaling
            // would show up here.
            Assert.Equal("김민준 Kim", member.Nickname);
            Assert.Equal("gu-10001", member.GameUserId);
        }

        [Fact]
        public void GetOwnershipAnswersNotOwned()
        {
            Start();
            bool? owned = null;
            Callback.OnOwnership = ownership => owned = ownership.Ownership;
            MelvaTia.GetOwnership();
            MelvaTia.RunCallback();
            Assert.False(owned);
        }

        /// <summary>
        /// GetSDKVersion works before Start. The same id gives the text set before SetLanguage and
        /// then the Korean one after SetLanguage("ko"). An unknown language is refused with
        /// InvalidParam, and an unknown id yields null.
        /// </summary>
        [Fact]
        public void VersionAndLanguageTexts()
        {
            Assert.False(string.IsNullOrEmpty(MelvaTia.GetSDKVersion()));
            Start();
            string english = MelvaTia.TranslateLanguage("WELCOME");
            Assert.Equal(MelvaTiaResult.NoError, MelvaTia.SetLanguage("ko"));
            string korean = MelvaTia.TranslateLanguage("WELCOME");
            Assert.Equal("Welcome back", english);
            Assert.Equal("다시 오신 것을 환영합니다", korean);
            Assert.Equal(MelvaTiaResult.InvalidParam, MelvaTia.SetLanguage("xx"));
            Assert.Null(MelvaTia.TranslateLanguage("NO_SUCH_TEXT"));
        }

        [Fact]
        public void TraceHintNamesTheLastRequestAndItsResult()
        {
            Start();
            MelvaTia.GetUser();
            var taken = MelvaTia.GetTraceHint();
            Assert.Equal(MelvaTiaResult.NoError, taken.Result);
            Assert.Equal("GetUser", taken.ServiceProtocol);
            Assert.False(string.IsNullOrEmpty(taken.SessionId));

            // A refused request still becomes the latest trace entry. It keeps the same session id
            // but gets a new uuid, its own result and its own protocol name.
            MelvaTia.SetLanguage("xx");
            var refused = MelvaTia.GetTraceHint();
            Assert.Equal(MelvaTiaResult.InvalidParam, refused.Result);
            Assert.Equal("SetLanguage", refused.ServiceProtocol);
            Assert.Equal(taken.SessionId, refused.SessionId);
            Assert.NotEqual(taken.Uuid, refused.Uuid);
        }

        [Fact]
        public void PushedOverImmersionAndShutdownReachTheirCallbacks()
        {
            Start();
            var immersions = new List<MelvaTiaOverImmersion>();
            var shutdowns = new List<MelvaTiaShutdown>();
            Callback.OnOverImmersion = notice => immersions.Add(notice);
            Callback.OnShutdown = notice => shutdowns.Add(notice);
            // Both notices are queued before a single pump, which delivers each exactly once.
            DalsaZoStandIn_Push(1);
            DalsaZoStandIn_Push(2);
            MelvaTia.RunCallback();
            var immersion = Assert.Single(immersions);
            Assert.Equal(1, immersion.Type);
            Assert.Equal("3시간 동안 플레이했습니다", immersion.Message);
            var shutdown = Assert.Single(shutdowns);
            Assert.Equal(10, shutdown.InadvanceTimeInMinutes);
            Assert.Equal("점검 예정 Maintenance", shutdown.Message);
            Assert.Equal(30, shutdown.ExposureTimeInSeconds);
        }
    }
}
