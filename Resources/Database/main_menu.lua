-- The main menu's functions by TMenuType: name and the level they open at.
return {
  [1] = { name = "Runes", openlevel = 10 },
  [2] = { name = "Item crafting", openlevel = 1 },
  [3] = { name = "Equipment crafting", openlevel = 20 },
  [4] = { name = "Artifact crafting", openlevel = 40 },
}
