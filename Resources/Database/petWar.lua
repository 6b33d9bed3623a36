-- Pet war stages: chapter, cost, rewards, next stage, monster ids, gift_1 {itemId, itemNum} and monster icons.
return {
  [1] = { chapter = 1, chapterName = "Forest", cost = 5, dorpid = 5001, exp = 100, money = 1000, monsterpower = 500, nextid = 2, point = 10, roundoff = 20,
          monster = { 3001, 3002 }, gift_1 = { {101, 2}, {102, 1} }, monstericon = { "icon_wolf", "icon_bear" } },
  [2] = { chapter = 1, chapterName = "Forest", cost = 5, dorpid = 5002, exp = 200, money = 2000, monsterpower = 1000, nextid = 3, point = 20, roundoff = 20,
          monster = { 3003 }, gift_1 = { {103, 1} }, monstericon = { "icon_boar" } },
  [3] = { chapter = 2, chapterName = "Cave", cost = 10, dorpid = 5003, exp = 300, money = 3000, monsterpower = 2000, nextid = 0, point = 30, roundoff = 30,
          monster = { 3004, 3005 }, gift_1 = { {104, 1} }, monstericon = { "icon_bat", "icon_spider" } },
}
