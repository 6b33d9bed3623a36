-- Items: name, quality and icon.
return {
  [101] = { name = "Small Potion", quality = 1, iconPath = 1101 },
  [102] = { name = "Large Potion", quality = 2, iconPath = 1102 },
  [103] = { name = "Elixir", quality = 3, iconPath = 1103 },
  [201] = { name = "Iron Ore", quality = 1, iconPath = 1201 },
  [202] = { name = "Gold Ore", quality = 2, iconPath = 1202 },
}
