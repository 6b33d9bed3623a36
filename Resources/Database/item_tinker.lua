-- Crafting recipes: what they make (itemid; sourceType 1 item, 2 equipment, 3 rune, 4 artifact), its quality, the career (0 any), and the materials {id, count} (negative ids are money: -1 gold).
return {
  [1] = { itemid = 102, Quality = 2, sourceType = 1, Occupation = 0, NeedItem = { { 101, 3 }, { -1, 100 } } },
  [2] = { itemid = 30001, Quality = 2, sourceType = 2, Occupation = 0, NeedItem = { { 201, 2 }, { 30002, 1 }, { -1, 200 } } },
  [3] = { itemid = 1001, Quality = 1, sourceType = 3, Occupation = 0, NeedItem = { { 201, 2 }, { -1, 50 } } },
  [4] = { itemid = 1002, Quality = 2, sourceType = 3, Occupation = 0, NeedItem = { { 202, 5 }, { -1, 500 } } },
  [5] = { itemid = 30003, Quality = 4, sourceType = 4, Occupation = 0, NeedItem = { { 202, 10 }, { -1, 1000 } } },
}
