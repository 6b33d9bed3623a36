-- Gem box slots: gem type, whether it is shown, and the empty-slot icon.
return {
  [1] = { gem_type = 1, gem_show = 1, gem_black = "gem_black_red" },
  [2] = { gem_type = 2, gem_show = 1, gem_black = "gem_black_blue" },
  [3] = { gem_type = 3, gem_show = 0, gem_black = "gem_black_green" },
}
