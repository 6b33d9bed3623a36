-- First recharge advert: effect flag, equipment shown and rewards as item_1 {itemId, count, career (0 any), effect}.
return {
  [1] = { effect = 1, showequipment = 2001, item_1 = { {101, 10, 0, true}, {201, 1, 1, false} } },
  [2] = { effect = 0, showequipment = 2002, item_1 = { {102, 5, 0, false} } },
}
