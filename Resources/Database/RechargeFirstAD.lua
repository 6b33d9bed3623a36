-- Recharge adverts: effect flag, equipment shown and rewards as item_1 {itemId, count, career (0 any), effect}. The first three are the first recharge's rewards, the rest the accumulated recharge's.
return {
  [11] = { effect = 1, showequipment = 2001, item_1 = { {101, 10, 0, true}, {201, 1, 1, false} } },
  [12] = { effect = 0, showequipment = 2002, item_1 = { {102, 5, 0, false} } },
  [13] = { effect = 0, showequipment = 2003, item_1 = { {30001, 3, 0, false} } },
  [21] = { effect = 0, showequipment = 2004, item_1 = { {103, 2, 0, false} } },
  [22] = { effect = 0, showequipment = 2005, item_1 = { {202, 4, 0, false} } },
  [23] = { effect = 0, showequipment = 2006, item_1 = { {201, 6, 0, false} } },
}
