-- First recharge gifts: diamonds to recharge and rewards as item_1 {itemId, count, career (0 any), effect}.
return {
  [1] = { diamond = 60, item_1 = { {101, 10, 0, true}, {201, 1, 1, false}, {202, 1, 2, false} } },
  [2] = { diamond = 300, item_1 = { {102, 5, 0, false} } },
  [3] = { diamond = 1000, item_1 = { {103, 1, 0, false} } },
}
