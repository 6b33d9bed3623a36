-- Pet treasure hunts: name, type, pet count, time in seconds, fixed and bonus rewards {itemId, itemNum} (a hunt may have no bonus), bonus odds {battle_from, battle_to, probability}.
return {
  [1] = { name = "Small Chest", type = 1, number = 3, time = 3600,
          fixed = { {101, 2} }, bonus = { {102, 1}, {103, 1} }, bonusprobability = { {1, 1000, 0.25}, {1001, 5000, 0.5} } },
  [2] = { name = "Big Chest", type = 2, number = 5, time = 7200,
          fixed = { {201, 3} }, bonus = { {202, 1} }, bonusprobability = { {1, 5000, 0.5} } },
  [3] = { name = "Lost Trail", type = 0, number = 2, time = 1800,
          fixed = { {101, 1} } },
}
