-- Wedding fireworks: name, cost and cooldown in seconds.
return {
  [1] = { name = "Small Firework", cost = 50, cooldown = 30 },
  [2] = { name = "Big Firework", cost = 100, cooldown = 60 },
}
