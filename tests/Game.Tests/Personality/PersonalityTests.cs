/*
 * Drives the personality profile through server messages and checks both the panel logic's stored
 * state and what the opened panel shows. It covers the praise count, tags and impressions with
 * surrounding spaces trimmed and banned words masked, and the hours left on a ban. It also covers
 * a photo that is put together from numbered pieces. Each test starts with all panels closed.
 */
using System.Linq;
using Common;
using UnityEngine;
using Xunit;

namespace Game.Tests.Personality
{
    [Collection("Game")]
    public class PersonalityTests
    {
        readonly GameFixture m_game;

        public PersonalityTests(GameFixture game)
        {
            m_game = game;
            m_game.CloseAllPanels();
        }

        static PersonalityPanelLogic Logic
        {
            get { return PanelLogicManager.Instance.personalityPanelLogic; }
        }

        /// <summary>
        /// Returns the label text of the active children under the named node, in child order;
        /// inactive rows are skipped so only shown entries are compared.
        /// </summary>
        static string[] Rows(PersonalityPanel panel, string list)
        {
            Transform node = panel.transform.Find(list);
            return Enumerable.Range(0, node.childCount).Select(node.GetChild).Where(r => r.gameObject.activeSelf)
                .Select(r => r.GetComponent<UILabel>().text).ToArray();
        }

        [Fact]
        public void TheProfileKeepsPraiseFilteredTagsImpressionsTheBanAndTheJoinedPhoto()
        {
            // Banned 7300 s ago for the configured 24 hours: 22 hours are left.
            m_game.Send("GS2U_SendPlayerPersonalityInfo", "{\"m_praiseNum\": 7, \"m_forbiddenTime\": " + (GameTime.GetCurServeTime - 7300) +
                ", \"m_birthday\": \" 1 May \", \"m_tags\": [\" brave \", \"a cheat\"], \"m_impressions\": [{\"m_uid\": 1, \"m_friendID\": 5, \"m_impression\": \"kind\"}]}");
            Assert.Equal(7u, Logic.praiseNum);
            // " brave " loses its spaces and "cheat" is masked with one star per letter.
            Assert.Equal(new[] { "brave", "a *****" }, Logic.tags);
            Assert.Equal("1 May", Logic.baseInfo[0]);
            Assert.Equal(22, Logic.waitingHour);

            PersonalityPanel panel = UIManager.Instance.OpenScene<PersonalityPanel>("UI/Panel/PersonalityPanel/PersonalityPanel");
            Assert.Equal("7", GameFixture.Label(panel, "PraiseNum"));
            Assert.Equal(new[] { "brave", "a *****" }, Rows(panel, "Tags"));
            m_game.Send("GS2U_GainImpression", "{\"m_impression\": {\"m_uid\": 2, \"m_friendID\": 6, \"m_impression\": \"scam artist\"}}");
            // The new impression is listed above the older "kind", and "scam" is masked to four
            // stars.
            Assert.Equal(new[] { "**** artist", "kind" }, Rows(panel, "Impressions"));

            // The photo comes in pieces, in any order; a new piece count starts it again.
            m_game.Send("UpLoadingPhoto", "{\"m_sectionNum\": 2, \"m_sectionIndex\": 1, \"m_data\": [3, 4]}");
            // A single piece of a two-piece photo is not enough to make a photo.
            Assert.False(PersonalityPanelLogic.hasPhoto);
            m_game.Send("UpLoadingPhoto", "{\"m_sectionNum\": 3, \"m_sectionIndex\": 0, \"m_data\": [1, 2]}");
            m_game.Send("UpLoadingPhoto", "{\"m_sectionNum\": 3, \"m_sectionIndex\": 2, \"m_data\": [5]}");
            // Indices 0 and 2 of the three-piece photo are in, but the index-1 piece sent earlier
            // under a count of 2 does not fill the gap.
            Assert.False(PersonalityPanelLogic.hasPhoto);
            m_game.Send("UpLoadingPhoto", "{\"m_sectionNum\": 3, \"m_sectionIndex\": 1, \"m_data\": [3, 4]}");
            // Once index 1 arrives, the pieces are joined in index order 0, 1, 2, whatever order
            // they came in.
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5 }, Logic.picData);
        }
    }
}
