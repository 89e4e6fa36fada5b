using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace DalsaZo.NET.Tests
{
    public class ProfileTests : StandInTest
    {
        [Fact]
        public void SetStatKeepsTheValueAndGetStatReportsIt()
        {
            Start();
            var set = new List<MelvaTiaStatValue>();
            var stats = new List<MelvaTiaStat>();
            // The recorders fill only when RunCallback pumps the queued answers, so every
            // assertion comes after it.
            Callback.OnSetStat = value => set.Add(value);
            Callback.OnStat = stat => stats.Add(stat);
            MelvaTia.SetStat("WINS", 3);
            // Setting WINS to the same value again still answers OnSetStat, but with Updated
            // false, which gives the expected sequence true, false, true.
            MelvaTia.SetStat("WINS", 3);
            MelvaTia.SetStat("SCORE", 250);
            MelvaTia.GetStat("WINS");
            MelvaTia.GetStat("SCORE");
            MelvaTia.RunCallback();

            Assert.Equal(new[] { true, false, true }, set.Select(v => v.Updated));
            Assert.Equal(new[] { 3, 3, 250 }, set.Select(v => v.CurrentValue));
            Assert.Equal(new[] { "WINS", "SCORE" }, stats.Select(s => s.StatFullId.StatId));
            Assert.Equal(new[] { 3, 250 }, stats.Select(s => s.CurrentValue));
            Assert.All(stats, s => Assert.Equal("TEST_GAME", s.StatFullId.GameId));
            // Every stat answer carries member number 10001, the same number that owns the 600
            // SCORE row in the rank test.
            Assert.All(stats, s => Assert.Equal(10001UL, s.MemberNo));
            // UpdatedAt only has to be set, not to hold any particular time.
            Assert.All(stats, s => Assert.NotEqual(0UL, s.UpdatedAt));
            // Empty and null stat ids are refused at call time with StatsParamInvalid.
            Assert.Equal(MelvaTiaResult.StatsParamInvalid, MelvaTia.SetStat("", 1));
            Assert.Equal(MelvaTiaResult.StatsParamInvalid, MelvaTia.GetStat(null));
        }

        [Fact]
        public void AchievementsAreReachedWhenTheirStatReachesTheThreshold()
        {
            Start();
            var one = new List<MelvaTiaAchievement>();
            var all = new List<MelvaTiaAchievement[]>();
            Callback.OnAchievement = achievement => one.Add(achievement);
            Callback.OnAllAchievement = achievements => all.Add(achievements);
            // This query comes before any WINS is set, so FIRST_WIN answers not achieved. After
            // WINS reaches 1 the same query answers achieved, while TEN_WINS and HIGH_SCORE stay
            // unreached.
            MelvaTia.GetAchievement("FIRST_WIN");
            MelvaTia.GetAllAchievement();
            MelvaTia.SetStat("WINS", 1);
            MelvaTia.GetAchievement("FIRST_WIN");
            MelvaTia.GetAllAchievement();
            MelvaTia.RunCallback();

            Assert.Equal(new[] { false, true }, one.Select(a => a.IsAchieved));
            // all[0] and all[1] are the two GetAllAchievement answers, each listed in the order
            // FIRST_WIN, TEN_WINS, HIGH_SCORE.
            Assert.Equal(new[] { "FIRST_WIN", "TEN_WINS", "HIGH_SCORE" }, all[0].Select(a => a.Id));
            Assert.Equal(new[] { false, false, false }, all[0].Select(a => a.IsAchieved));
            Assert.Equal(new[] { true, false, false }, all[1].Select(a => a.IsAchieved));
            Assert.Equal(MelvaTiaResult.AchievementParamInvalid, MelvaTia.GetAchievement(""));
        }

        [Fact]
        public void GetRankAnswersPagesInOrderWithTheMembersOwnRow()
        {
            Start();
            var pages = new List<(MelvaTiaRankPage Page, MelvaTiaRank[] Ranks)>();
            Callback.OnRank = (page, ranks) => pages.Add((page, ranks));
            // The member's 600 joins five other SCORE rows (900, 700, 500, 300, 100), making six
            // in all.
            MelvaTia.SetStat("SCORE", 600);
            // Pages are 1-based with size 3, so page 1 holds ranks 1 to 3 and page 2 holds ranks 4
            // to 6. Page 0 is refused with LeaderboardParamInvalid.
            MelvaTia.GetRank("SCORE", 1, 3, false);
            MelvaTia.GetRank("SCORE", 2, 3, false);
            // With the last flag true, the member's own row is appended to the page. ListCount
            // becomes 4, and row index 3 is member 10001 at rank 3, even though page 2 otherwise
            // covers ranks 4 to 6.
            MelvaTia.GetRank("SCORE", 2, 3, true);
            MelvaTia.RunCallback();

            Assert.Equal(new[] { 900, 700, 600 }, pages[0].Ranks.Select(r => r.Score));
            Assert.Equal(new uint[] { 1, 2, 3 }, pages[0].Ranks.Select(r => r.Rank));
            Assert.Equal(10001UL, pages[0].Ranks[2].MemberNo);
            Assert.Equal(new[] { 500, 300, 100 }, pages[1].Ranks.Select(r => r.Score));
            Assert.Equal(new uint[] { 4, 5, 6 }, pages[1].Ranks.Select(r => r.Rank));
            Assert.Equal(6u, pages[1].Page.TotalCount);
            Assert.Equal(2u, pages[1].Page.PageIndex);
            Assert.Equal(4u, pages[2].Page.ListCount);
            Assert.Equal((10001UL, 3u), (pages[2].Ranks[3].MemberNo, pages[2].Ranks[3].Rank));
            Assert.Equal(MelvaTiaResult.LeaderboardParamInvalid, MelvaTia.GetRank("SCORE", 0, 3, false));
        }

        [Fact]
        public void PopupsNeedTheGameProfileAndADisallowedPopupIsGone()
        {
            Start();
            // Both refusals happen before any recorder is attached.
            Assert.Equal(MelvaTiaResult.PopupSetGameProfileNotCall, MelvaTia.GetAutoPopup());
            Assert.Equal(MelvaTiaResult.PopupSetGameProfileNotCall, MelvaTia.GetManualPopup("event"));
            var answers = new List<int[]>();
            // One local recorder serves all five popup callbacks, so answers holds the popup id
            // lists in the order the queries were made.
            void Record(MelvaTiaPopup[] popups) => answers.Add(popups.Select(p => p.PopupId).ToArray());
            Callback.OnAutoPopup = Record;
            Callback.OnManualPopup = Record;
            Callback.OnNewsPopup = Record;
            Callback.OnCouponPopup = Record;
            Callback.OnCommunityPopup = Record;

            Assert.Equal(MelvaTiaResult.NoError, MelvaTia.SetGameProfile("world-1", 42));
            MelvaTia.GetAutoPopup();
            MelvaTia.GetManualPopup("shop");
            MelvaTia.GetNewsPopup();
            MelvaTia.GetCouponPopup();
            MelvaTia.GetCommunityPopup();
            // Disallowing popup 101 removes it from the next auto popup answer, which drops from
            // 101, 102 to just 102.
            MelvaTia.SetPopupDisallowed(101, 7);
            MelvaTia.GetAutoPopup();
            MelvaTia.RunCallback();

            Assert.Equal(new[] { new[] { 101, 102 }, new[] { 202 }, new[] { 301 }, new[] { 401 }, new[] { 501 }, new[] { 102 } }, answers);
        }

        [Fact]
        public void StashCustomEventAnswersTheEventWithItsParameters()
        {
            Start();
            var events = new List<(MelvaTiaCustomEvent Event, MelvaTiaCustomEventParameter[] Parameters)>();
            Callback.OnStashCustomEvent = (customEvent, parameters) => events.Add((customEvent, parameters));
            var sent = new[]
            {
                new MelvaTiaCustomEventParameter { Name = "stage", Value = "3" },
                new MelvaTiaCustomEventParameter { Name = "mode", Value = "hard" },
            };
            // The parameter array is passed with its length, and the answer must carry the same
            // name, categories and value, along with parameters equal to those sent.
            Assert.Equal(MelvaTiaResult.NoError, MelvaTia.StashCustomEvent("clear", "play", "stage", 1.5f, sent, sent.Length));
            MelvaTia.RunCallback();

            var (received, parameters) = Assert.Single(events);
            Assert.Equal(("clear", "play", "stage", 1.5f), (received.Name, received.Category1, received.Category2, received.SimpleValue));
            Assert.Equal(sent, parameters);
            // An empty event name is refused with CustomLogParamInvalid.
            Assert.Equal(MelvaTiaResult.CustomLogParamInvalid, MelvaTia.StashCustomEvent("", "play", "stage", 0, sent, sent.Length));
        }
    }
}
