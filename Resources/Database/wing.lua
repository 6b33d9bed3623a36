-- Wing levels: exp to the next level (-1: the last level), money a feeding costs (WealthType 2),
-- stage shown, model, items that feed it, skills and properties {type, value, 0 flat / else hundredths of a percent}.
return {
  [1] = { exp = 100, cast_money = 250, shownumber = 1, model = 1, useItem = { 501, 502 }, skillIds = { 3001 }, addProperty = { { 1, 50, 0 }, { 2, 100, 1 } } },
  [2] = { exp = 200, cast_money = 400, shownumber = 1, model = 1, useItem = { 501, 502 }, skillIds = { 3001, 3002 }, addProperty = { { 1, 80, 0 }, { 2, 250, 1 }, { 3, 500, 0 } } },
  [3] = { exp = -1, cast_money = 0, shownumber = 2, model = 2, useItem = {}, skillIds = { 3001, 3002, 3003 }, addProperty = { { 1, 120, 0 }, { 2, 400, 1 }, { 3, 900, 0 } } },
}
