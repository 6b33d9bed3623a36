-- Rune level groups: rune_level[group][level] = exp to the next level, smelt ratio, grow ratio and cost.
return {
  [100] = {
    [1] = { exp = 100, smeltRatio = 0.5, growRatio = 1.25, cost = 10 },
    [2] = { exp = 200, smeltRatio = 0.75, growRatio = 1.5, cost = 20 },
    [3] = { exp = 400, smeltRatio = 1.0, growRatio = 2.0, cost = 40 },
    [4] = { exp = 800, smeltRatio = 1.25, growRatio = 2.5, cost = 80 },
    [5] = { exp = 1600, smeltRatio = 1.5, growRatio = 3.0, cost = 160 },
  },
  [200] = {
    [1] = { exp = 50, smeltRatio = 0.5, growRatio = 1.5, cost = 5 },
    [2] = { exp = 100, smeltRatio = 0.5, growRatio = 1.5, cost = 10 },
    [3] = { exp = 150, smeltRatio = 0.5, growRatio = 1.5, cost = 15 },
    [4] = { exp = 200, smeltRatio = 0.5, growRatio = 1.5, cost = 20 },
    [5] = { exp = 250, smeltRatio = 0.5, growRatio = 1.5, cost = 25 },
  },
}
