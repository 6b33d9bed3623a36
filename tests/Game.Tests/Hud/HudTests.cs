/*
 * Drives the HUD singletons inside the shared game fixture and checks combat text and character
 * plates over simulated time. Combat text is created, then followed through fixture waits: unmoved
 * at 0.4 seconds, moved up and right by 1.0, destroyed by 2.0. A plate is set, updated for the
 * same id, marked as boss, removed, and found destroyed.
 */
using HUD;
using UnityEngine;
using Xunit;

namespace Game.Tests.Hud
{
    [Collection("Game")]
    public class HudTests
    {
        readonly GameFixture m_game;

        public HudTests(GameFixture game)
        {
            m_game = game;
        }

        [Fact]
        public void ACombatTextStaysMovesAndIsDestroyed()
        {
            Entry_CombatMsg entry = HUDTextMonoBehaviour.Instance.ShowCombatMsg(new Vector3(10, 20, 0), "-120", Color.red, 3, 0.5f, CombatMsgDir.TopRight);
            GameObject text = entry.m_tranTarget;
            // The object's name carries the 3 passed to ShowCombatMsg.
            Assert.Equal("CombatMsg3", text.name);
            Assert.Equal("-120", text.GetComponent<UIArrayTexture>().content);

            m_game.Wait(0.4f);
            Assert.Equal(new Vector3(10, 20, 0), text.transform.localPosition);
            m_game.Wait(0.6f);
            Assert.True(text.transform.localPosition.x > 10 && text.transform.localPosition.y > 20);
            m_game.Wait(1f);
            // Unity's overloaded equality makes a destroyed object compare equal to null, which
            // Assert.Null would not see.
            Assert.True(text == null);
            Assert.Null(entry.arrayTexture);
        }

        [Fact]
        public void ACharactersPlateShowsItsNameAndGoesWithIt()
        {
            Entry_CharaMsg plate = HUDManager.Instance.SetCharaMsg(77, "Bram", 0.5f);
            Assert.Equal("Bram", plate.label.text);
            Assert.Equal(0.5f, plate.targetHP.fillAmount);
            Assert.Same(plate, HUDManager.Instance.SetCharaMsg(77, "Bram", 0.25f));
            Assert.NotNull(HUDManager.Instance.SetSpecialMark(77, true).monsterMark_Boss);

            HUDManager.Instance.RemoveCharaMsg(77);
            m_game.Wait(0.1f);
            Assert.True(plate.label == null);
        }
    }
}
