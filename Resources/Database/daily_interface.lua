-- The daily list, by DailyType: the level it opens at, the tries a day, the npc it is found at, the map and point {x, z} walked to, its maps {minimum level (-1: any), map id}, whether its entry glows, what opens it (1 a level, 2 a mission) with its parameter, and its place in the list.
return {
  [1] = { level = 20, num = 2, mapid = { { -1, 5001 } }, needVfx = 0, openconditions = 1, parameter = 20, sortId = 1 },
  [2] = { level = 20, num = 1, needVfx = 1, openconditions = 1, parameter = 20, sortId = 2 },
  [3] = { level = 20, num = 15, npcid = 101, needVfx = 0, openconditions = 1, parameter = 20, sortId = 3 },
  [5] = { level = 20, num = 3, mapid = { { -1, 5001 } }, needVfx = 0, openconditions = 2, parameter = 20, sortId = 5 },
  [8] = { level = 30, num = 1, needVfx = 0, openconditions = 1, parameter = 30, sortId = 8 },
  [10] = { level = 30, num = 1, lookup_mapid = 1, coordinate = { 120, 80 }, needVfx = 0, openconditions = 1, parameter = 30, sortId = 10 },
  [12] = { level = 40, num = 2, mapid = { { -1, 5001 } }, needVfx = 0, openconditions = 1, parameter = 40, sortId = 12 },
  [14] = { level = 30, num = 1, needVfx = 0, openconditions = 1, parameter = 30, sortId = 14 },
  [24] = { level = 30, num = 1, needVfx = 0, openconditions = 1, parameter = 30, sortId = 24 },
  [28] = { level = 25, num = 1, needVfx = 0, openconditions = 1, parameter = 25, sortId = 28 },
  [31] = { level = 30, num = 1, needVfx = 0, openconditions = 1, parameter = 30, sortId = 31 },
  [34] = { level = 30, num = 3, mapid = { { -1, 5600 } }, needVfx = 0, openconditions = 1, parameter = 30, sortId = 34 },
}
