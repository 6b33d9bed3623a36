-- Wedding candy handouts: wedding type, item handed out, count, cost and cooldown in seconds.
return {
  [1] = { wedding_type = 1, object_ID = 8001, count = 10, cost = 10, cooldown = 10 },
  [2] = { wedding_type = 2, object_ID = 8002, count = 20, cost = 20, cooldown = 10 },
  [3] = { wedding_type = 3, object_ID = 8003, count = 50, cost = 50, cooldown = 10 },
}
