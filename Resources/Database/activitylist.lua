-- Activity list: how much of each kind of reward an activity gives (0 none to 5 most).
return {
  [1] = { name = "Daily Quiz", diamond = 0, exp = 5, gem = 1, goddess = 0, gold = 3, honour = 0, pet = 0, strengthen = 1 },
  [2] = { name = "Weekend Boss", diamond = 2, exp = 3, gem = 4, goddess = 1, gold = 2, honour = 0, pet = 1, strengthen = 2 },
  [3] = { name = "Guild Grab", diamond = 1, exp = 2, gem = 0, goddess = 0, gold = 1, honour = 5, pet = 0, strengthen = 0 },
}
