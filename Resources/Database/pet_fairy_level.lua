-- Levels of the pets' spirit: bonuses {prop, value, calc (1 a fraction shown as a percentage)}, skills open at the level, skills opened later {id, level}, points to reach it, model index, effect scale and height.
return {
  [1] = { Bouns = { { 1, 50, 0 }, { 2, 0.05, 1 } }, skill = { 3101 }, skill1 = { { 3102, 2 } }, point = 100, Model_G = 1, effects_G = 0.5, modelY = -40 },
  [2] = { Bouns = { { 1, 120, 0 }, { 2, 0.1, 1 } }, skill = { 3101, 3102 }, point = 300, Model_G = 2, effects_G = 0.6, modelY = -40 },
}
