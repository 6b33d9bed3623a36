/*
 * Tests the generated table accessors over the dataset: row lookup and its cache, key listing and
 * ordering, cache filling and reload, nested and array fields, missing rows and the achievement
 * grouping. The class runs without the game fixture and reads the tables directly.
 */
using System.Linq;
using Database;
using RuneTable = Database.Rune;
using UniLuax;
using Xunit;

namespace Game.Tests.Database
{
    public class TableTests
    {
        [Fact]
        public void GetKeysCacheAllAndReloadReadTheDatasetFile()
        {
            // Clearing first makes the Same check measure this test's cache rather than a row left
            // by another test.
            RuneTable.ClearCache();
            RuneTable red = RuneTable.Get(1001);
            Assert.Equal("Red Rune", red.Name);
            Assert.Equal(1.25f, RuneTable.Get(1002).battlepower_add);
            Assert.Same(red, RuneTable.Get(1001));

            Assert.Equal(new[] { 1001, 1002, 1003 }, RuneTable.GetKeys().OrderBy(k => k));
            // Without a comparer GetKeys(true) sorts ascending, and a comparer such as
            // b.CompareTo(a) reverses the order to 1003, 1002, 1001.
            Assert.Equal(new[] { 1003, 1002, 1001 }, RuneTable.GetKeys(true, (a, b) => b.CompareTo(a)));
            Assert.Equal(new[] { 1001, 1002, 1003 }, RuneTable.GetKeys(true));

            Assert.Equal(3, RuneTable.CacheAll());
            Assert.Equal(3, RuneTable.idCacheData.Count);

            // Reload empties idCacheData, so the next Get builds a new row object instead of
            // returning the cached one.
            Assert.True(RuneTable.Reload());
            Assert.Empty(RuneTable.idCacheData);
            Assert.NotSame(red, RuneTable.Get(1001));
        }

        [Fact]
        public void ComplexFieldsArrive()
        {
            var reward = RechargeFirst.Get(1).reward;
            Assert.Equal(new[] { 101, 201, 202 }, reward.Select(r => r.id));
            Assert.True(reward[0].effect);
            Assert.Equal(2, reward[2].carrer);

            var bidding = Fumo_bidding.Get(1).item;
            Assert.Equal(new[] { 101, 102 }, bidding.Select(i => i.itemId));

            var monsters = PetWar.Get(1).monster;
            // Array fields are read through GetArrayCount, GetInteger and Get<T>, indexed here
            // from 0: entry 0 of monster is 3001 and entry 1 of monstericon is icon_bear.
            Assert.Equal(2, monsters.GetArrayCount());
            Assert.Equal(3001, monsters.GetInteger(0));
            Assert.Equal("icon_bear", PetWar.Get(1).monstericon.Get<string>(1));
        }

        [Fact]
        public void AMissingRowGivesNullAndLeavesTheStack()
        {
            // Comparing the Lua stack top before and after shows that lookups, whether the row is
            // missing or found, leave nothing pushed.
            int top = LuaDatabase.sharedInstance.GetLuaTop();
            Assert.Null(RuneTable.Get(0));
            Assert.Null(RuneTable.Get(4242));
            Assert.Null(WeddingType.Get(4242));
            Assert.Null(RuneLevel.GetById(4242));
            RuneTable.Get(1003);
            RuneLevel.GetById(100);
            Assert.Equal(top, LuaDatabase.sharedInstance.GetLuaTop());
        }

        [Fact]
        public void AchievementsGroupByType()
        {
            Achievement.ClearCacheEx();
            Achievement.CalculateTotalPointAndDiamend();
            Assert.Equal(new[] { 1001, 1002 }, Achievement.GetAchievementByType(1).Select(a => a.id));
            // A type with no achievements gives null rather than an empty list.
            Assert.Null(Achievement.GetAchievementByType(2));
            Assert.Null(Achievement.GetAchievementByType(3));
            Assert.Equal("Kill 50 monsters", Achievement.Get(1002).Getdescription(0));
            Assert.Equal(5, Achievecollection.GetTotalItemsCount());
        }
    }
}
