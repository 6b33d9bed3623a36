-- The main menu's functions by TMenuType: name and the level they open at; on the activity bar
-- effect 2 is the top row, 20 the grid and 21 the grid's folded part, with icon and order.
return {
  [1] = { name = "Runes", openlevel = 10, effect = 20, icon = 1, sort = 5 },
  [2] = { name = "Item crafting", openlevel = 1, effect = 20, icon = 2, sort = 6 },
  [3] = { name = "Equipment crafting", openlevel = 20, effect = 20, icon = 3, sort = 7 },
  [4] = { name = "Artifact crafting", openlevel = 40, effect = 20, icon = 4, sort = 11 },
  [5] = { name = "Equipment", openlevel = 1, effect = 20, icon = 5, sort = 8 },
  [6] = { name = "Mount", openlevel = 20 },
  [7] = { name = "Transform", openlevel = 1, effect = 20, icon = 7, sort = 9 },
  [8] = { name = "Gems", openlevel = 1, effect = 20, icon = 8, sort = 10 },
  [9] = { name = "Daily", openlevel = 1, effect = 20, icon = 9, sort = 1 },
  [10] = { name = "Welfare", openlevel = 1, effect = 20, icon = 10, sort = 2 },
  [11] = { name = "Activeness", openlevel = 1, effect = 20, icon = 11, sort = 4 },
  [12] = { name = "Achievements", openlevel = 15, effect = 21, icon = 12, sort = 3 },
  [14] = { name = "Recharge events", openlevel = 1, effect = 2, icon = 14, sort = 1 },
  [15] = { name = "Secret shop", openlevel = 1, effect = 2, icon = 15, sort = 2 },
  [19] = { name = "Share", openlevel = 1 },
  [20] = { name = "Bag", openlevel = 1 },
}
