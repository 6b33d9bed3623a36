-- The price of one sweep of a dungeon, by map id: how much, and of which money (1 gold, 2 bound
-- gold, 3 diamonds, 6 bound diamonds).
return {
  [6050] = { cost_money = 100, cost_type = 1 },
  [5001] = { cost_money = 20, cost_type = 6 },
}
