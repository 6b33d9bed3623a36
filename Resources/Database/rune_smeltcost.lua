-- Rune smelting cost: a base cost and a ratio per rune quality (ratio_quality[1] is quality 0).
return {
  [10] = { cost = 200, ratio_quality = { 1.0, 1.5, 2.0, 3.0 } },
  [20] = { cost = 500, ratio_quality = { 1.0, 2.0, 3.0, 4.0 } },
}
