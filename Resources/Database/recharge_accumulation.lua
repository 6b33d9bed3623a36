-- Accumulated recharge grades: the diamonds recharged that each takes.
return {
  [1] = { diamond = 100 },
  [2] = { diamond = 500 },
  [3] = { diamond = 1000 },
  [4] = { diamond = 3000 },
}
