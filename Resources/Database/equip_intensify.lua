-- Refine levels of the equipment slots: materials {id (negative: money of that WealthType), count} and bonuses {slot (0 to 7; 8 all slots), prop, value, career (0 any)}.
return {
  [1] = { materialcost = { { 201, 2 } }, bonus = { { 0, 1, 10, 0 }, { 1, 2, 8, 0 }, { 2, 2, 6, 0 }, { 3, 3, 50, 0 }, { 4, 3, 40, 0 }, { 5, 2, 5, 0 }, { 6, 1, 6, 0 }, { 7, 1, 6, 0 }, { 8, 1, 20, 0 } } },
  [2] = { materialcost = { { 201, 3 } }, bonus = { { 0, 1, 20, 0 }, { 1, 2, 16, 0 }, { 2, 2, 12, 0 }, { 3, 3, 100, 0 }, { 4, 3, 80, 0 }, { 5, 2, 10, 0 }, { 6, 1, 12, 0 }, { 7, 1, 12, 0 }, { 8, 1, 40, 0 } } },
  [3] = { materialcost = { { 202, 1 } }, bonus = { { 0, 1, 35, 0 }, { 1, 2, 28, 0 }, { 2, 2, 20, 0 }, { 3, 3, 170, 0 }, { 4, 3, 140, 0 }, { 5, 2, 18, 0 }, { 6, 1, 20, 0 }, { 7, 1, 20, 0 }, { 8, 3, 300, 0 } } },
}
