-- Items: name, quality, icon, use type (14 a pet egg, 32 a wedding ring blessing) and its parameters (a skill book: the skill and its level); 1 to 4 stand for the kinds of money.
return {
  [1] = { name = "Gold", quality = 1, iconPath = 1001 },
  [2] = { name = "Bound Gold", quality = 1, iconPath = 1002 },
  [3] = { name = "Diamond", quality = 3, iconPath = 1003 },
  [4] = { name = "Bound Diamond", quality = 3, iconPath = 1004 },
  [101] = { name = "Small Potion", quality = 1, iconPath = 1101 },
  [102] = { name = "Large Potion", quality = 2, iconPath = 1102 },
  [103] = { name = "Elixir", quality = 3, iconPath = 1103 },
  [401] = { name = "Artifact Key", quality = 2, iconPath = 1401 },
  [201] = { name = "Iron Ore", quality = 1, iconPath = 1201 },
  [202] = { name = "Gold Ore", quality = 2, iconPath = 1202 },
  [1001] = { name = "Red Rune", quality = 1, iconPath = 5001 },
  [1002] = { name = "Blue Rune", quality = 2, iconPath = 5002 },
  [2001] = { name = "Fox Egg", quality = 3, iconPath = 2001, useType = 14 },
  [2101] = { name = "Book of Iron Hide", quality = 2, iconPath = 2101, useParam1 = 3002, useParam2 = 3 },
  [3001] = { name = "Ring Blessing", quality = 2, iconPath = 3001, useType = 32 },
}
