-- Rune suits by id, each a list of tiers: the runes of the suit it takes, and its properties {id, value, calc type}.
return {
  [1] = {
    [1] = { Num = 2, Property = { { 1, 50, 0 } } },
    [2] = { Num = 4, Property = { { 2, 30, 0 }, { 3, 200, 0 } } },
  },
}
