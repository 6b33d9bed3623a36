/*
 * Tests the pet treasure-hunt board. Opening the board requests task info from the scripted
 * server, and each row shows its hunt by state. Refreshes are free up to a limit and then cost
 * diamonds after a confirm. A running hunt counts down to its complete button, and teams of pets
 * chosen by hand or by one-key set out, optionally for a double reward paid in diamonds. The
 * constructor gives every test three pets (Fox 100, Wolf 180, Owl 60) and 100 diamonds. Helpers
 * build task JSON, open the board and press refresh buttons.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests.Pet
{
    [Collection("Game")]
    public class PetExploreTests
    {
        /// <summary>
        /// Path prefix shared by the board's widgets inside the panel.
        /// </summary>
        const string Board = "Offset/ExploreTreasureMissPanel/";

        /// <summary>A hunt as the server sends it: task id, state (0 waiting, 1 running, 2 done), seconds left and the pets on it.</summary>
        static string Task(int id, int state = 0, int left = 0, string pets = "")
        {
            // pets is pasted into the JSON array as it is, so it takes comma-separated pet ids
            // such as "4" or "3, 2".
            return "{\"m_taskID\": " + id + ", \"m_state\": " + state + ", \"m_leftTime\": " + left + ", \"m_petList\": [" + pets + "]}";
        }

        readonly GameFixture m_game;

        public PetExploreTests(GameFixture game)
        {
            m_game = game;
            m_game.CloseAllPanels();
            m_game.Send("GS2U_PetList", "{\"m_pets\": [{\"m_id\": 2, \"m_name\": \"Fox\", \"m_battleValue\": 100, \"m_isLight\": true}, " +
                "{\"m_id\": 3, \"m_name\": \"Wolf\", \"m_battleValue\": 180, \"m_isLight\": true}, {\"m_id\": 4, \"m_name\": \"Owl\", \"m_battleValue\": 60, \"m_isLight\": true}]}");
            // Default balance for every test; tests that need another amount send a new value with
            // Diamonds.
            Diamonds(100);
        }

        void Diamonds(int count)
        {
            // Sends a role-property update that sets attribute 10 to count.
            m_game.Send("GS2U_RoleProperties", "{\"m_props\": [{\"m_attribute\": 10, \"m_value\": " + count + "}]}");
        }

        PetExploreTreasure OpenBoard(int usedFree, int accepted, params string[] tasks)
        {
            // The count is read before Open so Received waits for a request newer than any sent by
            // earlier tests.
            int before = m_game.Count("recv U2GS_RequestPetTaskInfo");
            PetExploreTreasure board = PetExploreTreasure.Open();
            m_game.Received("U2GS_RequestPetTaskInfo", before);
            // The reply is sent by hand instead of through a Reply rule, so each call can set its
            // own used-free and accepted numbers.
            m_game.Send("GS2U_PetTaskInfo", "{\"m_usedFreeNumber\": " + usedFree + ", \"m_accpetedTaskNumber\": " + accepted + ", \"m_taskList\": [" + string.Join(", ", tasks) + "]}");
            // Gives the board time to build its rows from the reply before the tests inspect them.
            m_game.Wait(0.2f);
            return board;
        }

        static Transform Row(PetExploreTreasure board, int i)
        {
            return board.transform.Find(Board + "List/Grid").GetChild(i);
        }

        /// <summary>Clicks a refresh button and, when a confirm comes, its Ok; gives the refresh type sent, or null.</summary>
        string Refresh(PetExploreTreasure board, string button)
        {
            int before = m_game.Count("recv U2GS_RefreshPetTask");
            GameFixture.Click(board, Board + button);
            // Only a box showing Cancel is treated as a confirm and accepted; a plain notice, such
            // as the not-enough-diamonds one, is left open for the test to read.
            MessageBox box = global::Common.UIManager.Instance.FindUISceneByType<MessageBox>();
            if (box != null && box.gameObject.activeSelf && box.transform.Find("ButtonCancel").gameObject.activeSelf)
            {
                GameFixture.Click(box, "ButtonOk");
            }

            m_game.Pump();
            // Null means no new refresh request reached the server, which is how the tests detect
            // a refused refresh.
            return m_game.Count("recv U2GS_RefreshPetTask") > before ? m_game.LastReceived("U2GS_RefreshPetTask") : null;
        }

        [Fact]
        public void TheBoardShowsTheServersHuntsAndCompletesOne()
        {
            // Rows do not follow the order sent: done comes first, then running, then waiting, so
            // row 0 is task 2, row 1 task 3 and row 2 task 1.
            PetExploreTreasure board = OpenBoard(1, 2, Task(1), Task(3, 1, 10, "4"), Task(2, 2, 0, "3"));
            Assert.Equal(new[] { "Big Chest", "Lost Trail", "Small Chest" }, Enumerable.Range(0, 3).Select(i => Row(board, i).Find("0").GetComponent<UILabel>().text));
            // The accepted count is shown against a cap of 5, and the free-refresh count appears
            // beside the free button.
            Assert.Equal("2/5", GameFixture.Label(board, Board + "txtNum"));
            Assert.Equal("(1/2)", GameFixture.Label(board, Board + "BtnFreeRef/num"));
            Assert.True(GameFixture.Shown(Row(board, 0), "complete"));
            Assert.True(GameFixture.Shown(Row(board, 1), "lastTimeGroup"));
            Assert.True(GameFixture.Shown(Row(board, 2), "BtnDetailed"));

            // Task 1 turns running with pet 2: its row (still row 2) switches to the timer, and
            // pet 2 joins the ids of pets out on hunts.
            m_game.Send("GS2U_UpdatePetTask", "{\"m_taskInfo\": " + Task(1, 1, 3600, "2") + "}");
            Assert.True(GameFixture.Shown(Row(board, 2), "lastTimeGroup"));
            Assert.Contains((ushort)2, board.m_allTaskPetId);

            int before = m_game.Count("recv U2GS_CompletePetTask");
            // Completing row 0 sends the id of the done hunt, task 2.
            UICamera.Click(Row(board, 0).Find("complete").gameObject);
            Assert.Equal("{\"m_taskID\":2}", m_game.Received("U2GS_CompletePetTask", before));
        }

        [Fact]
        public void RefreshesAreFreeUntilUsedUpThenCostDiamonds()
        {
            // Starts with no diamonds to show that the free refresh needs none.
            Diamonds(0);
            PetExploreTreasure board = OpenBoard(1, 2, Task(1));
            // While a free refresh remains, the paid button is hidden.
            Assert.False(GameFixture.Shown(board.transform, Board + "BtnRef"));
            Assert.Equal("{\"m_type\":0}", Refresh(board, "BtnFreeRef"));

            // Two used free refreshes hide the free button; with no diamonds the paid refresh is
            // refused before any confirm.
            m_game.Send("GS2U_PetTaskInfo", "{\"m_usedFreeNumber\": 2, \"m_accpetedTaskNumber\": 2, \"m_taskList\": [" + Task(1) + "]}");
            Assert.False(GameFixture.Shown(board.transform, Board + "BtnFreeRef"));
            Assert.Null(Refresh(board, "BtnRef"));
            Assert.Equal("Not enough diamonds.", GameFixture.Label(GameFixture.Panel<MessageBox>(), "Text"));

            Diamonds(20);
            int before = m_game.Count("recv U2GS_RefreshPetTask");
            // Clicked directly instead of through Refresh so the prompt text can be checked before
            // it is accepted.
            GameFixture.Click(board, Board + "BtnRef");
            Assert.Equal("Refresh for 20 diamonds?", GameFixture.Label(GameFixture.Panel<MessageBox>(), "Text"));
            GameFixture.Click(GameFixture.Panel<MessageBox>(), "ButtonOk");
            // With exactly 20 diamonds the paid refresh goes out as type 1.
            Assert.Equal("{\"m_type\":1}", m_game.Received("U2GS_RefreshPetTask", before));

            // Refreshing every hunt costs 50 once the day's hunts are all taken.
            Assert.Equal("{\"m_type\":2}", Refresh(board, "BtnOnekeyRef"));
            m_game.Send("GS2U_PetTaskInfo", "{\"m_usedFreeNumber\": 2, \"m_accpetedTaskNumber\": 5, \"m_taskList\": [" + Task(1) + "]}");
            // Now that all 5 hunts are taken, the one-key refresh is refused with only 20
            // diamonds.
            Assert.Null(Refresh(board, "BtnOnekeyRef"));
            Diamonds(50);
            Assert.Equal("{\"m_type\":2}", Refresh(board, "BtnOnekeyRef"));
        }

        [Fact]
        public void ARunningHuntCountsDownToItsCompleteButton()
        {
            // The timer label already reads one second less than the 2 the server sent; after 2.5
            // s it hits zero and the row swaps the timer for the complete button.
            PetExploreTreasure board = OpenBoard(0, 1, Task(3, 1, 2, "4"));
            Transform row = Row(board, 0);
            Assert.Equal("00:00:01", row.Find("lastTimeGroup/lastTime").GetComponent<UILabel>().text);
            Assert.False(GameFixture.Shown(row, "complete"));
            m_game.Wait(2.5f);
            Assert.Equal("00:00:00", row.Find("lastTimeGroup/lastTime").GetComponent<UILabel>().text);
            Assert.True(GameFixture.Shown(row, "complete"));
            Assert.False(GameFixture.Shown(row, "lastTimeGroup"));
        }

        [Fact]
        public void ATeamOfChosenPetsSetsOutForDoubleReward()
        {
            PetExploreTreasure board = OpenBoard(0, 0, Task(3));
            UICamera.Click(Row(board, 0).Find("BtnDetailed").gameObject);
            m_game.Wait(0.2f);
            StartExploreTreasurePanel team = GameFixture.Panel<StartExploreTreasurePanel>();
            // Slot 1 shown and slot 2 hidden means this hunt's team has two slots.
            Assert.True(GameFixture.Shown(team.transform, "Offset/ExploreTreasuring/List/MyTeam/petGrid/1"));
            Assert.False(GameFixture.Shown(team.transform, "Offset/ExploreTreasuring/List/MyTeam/petGrid/2"));

            GameFixture.Click(team, "Offset/ExploreTreasuring/List/MyTeam/petGrid/0");
            m_game.Wait(0.2f);
            ChoosePetPanel chooser = GameFixture.Panel<ChoosePetPanel>();
            // Wolf, the strongest of the three pets, is listed first.
            Assert.Equal("Wolf", GameFixture.Label(chooser, "Offset/ExploreTreasuring/List/petGrid/0/Name"));
            for (int i = 0; i < 3; i++)
            {
                // Tries to select all three pets, one more than the team can hold.
                GameFixture.Click(chooser, "Offset/ExploreTreasuring/List/petGrid/" + i + "/selecetPet/Switch");
            }
            // Lost Trail takes two pets: the third is not taken.
            Assert.False(GameFixture.Shown(chooser.transform, "Offset/ExploreTreasuring/List/petGrid/2/selecetPet/Switch/selected"));
            GameFixture.Click(chooser, "Offset/ExploreTreasuring/btnSure");
            // 280 is Wolf 180 plus Fox 100, the two pets taken.
            Assert.Equal("Power: 280", GameFixture.Label(team, "Offset/ExploreTreasuring/List/MyTeam/BattleValue"));

            GameFixture.Click(team, "Offset/ExploreTreasuring/rewardItem/doubleReward/Switch");
            int before = m_game.Count("recv U2GS_AssignPetToTask");
            GameFixture.Click(team, "Offset/ExploreTreasuring/btnStartExplore");
            MessageBox box = GameFixture.Panel<MessageBox>();
            Assert.Equal("Double reward costs 30 diamonds. Go?", GameFixture.Label(box, "Text"));
            GameFixture.Click(box, "ButtonOk");
            // Pets are sent in the order chosen, Wolf (3) then Fox (2), and isDouble is set once
            // the 30-diamond prompt is accepted with 100 diamonds.
            Assert.Equal("{\"m_isDouble\":true,\"m_taskID\":3,\"m_petList\":[3,2]}", m_game.Received("U2GS_AssignPetToTask", before));
        }

        [Fact]
        public void OneKeyPicksAtMostTheTasksNumberFromThePetsThatAreFree()
        {
            // Task 2 runs with the Owl (4), so only Fox and Wolf are free; waiting task 1 sits at
            // row 1, below the running one.
            PetExploreTreasure board = OpenBoard(0, 1, Task(1), Task(2, 1, 600, "4"));
            UICamera.Click(Row(board, 1).Find("BtnDetailed").gameObject);
            m_game.Wait(0.2f);
            StartExploreTreasurePanel team = GameFixture.Panel<StartExploreTreasurePanel>();
            GameFixture.Click(team, "Offset/ExploreTreasuring/btnOneKeyArray");
            // Small Chest takes three, but the Owl is away: the Fox and the Wolf go.
            Assert.Equal("Power: 280", GameFixture.Label(team, "Offset/ExploreTreasuring/List/MyTeam/BattleValue"));

            // 10 diamonds is below the 30 the double reward costs.
            Diamonds(10);
            GameFixture.Click(team, "Offset/ExploreTreasuring/rewardItem/doubleReward/Switch");
            int before = m_game.Count("recv U2GS_AssignPetToTask");
            GameFixture.Click(team, "Offset/ExploreTreasuring/btnStartExplore");
            // Accepting the double-reward prompt then fails the balance check and shows the notice
            // in its place.
            GameFixture.Click(GameFixture.Panel<MessageBox>(), "ButtonOk");
            Assert.Equal("Not enough diamonds.", GameFixture.Label(GameFixture.Panel<MessageBox>(), "Text"));
            m_game.Pump();
            // Pump lets any pending send go out; the count is unchanged, so no assign request was
            // sent.
            Assert.Equal(before, m_game.Count("recv U2GS_AssignPetToTask"));
        }
    }
}
