-- Cities of the pet territory battle: name, marker icon, level, place on the map {x, y} and reward {money type (below 12) or item id, count}.
return {
  [1] = { name = "Oak Hill", icon = "city_small", level = 1, pos = { -200, 100 }, reward = { 1, 500 } },
  [2] = { name = "Stone Ford", icon = "city_middle", level = 2, pos = { 0, 40 }, reward = { 101, 2 } },
  [3] = { name = "Red Keep", icon = "city_big", level = 3, pos = { 220, -80 }, reward = { 3, 20 } },
}
