-- The wedding map's standing fireworks: effect name, position and the wedding type they show for
-- (3: every type).
return {
  [1] = { name = "ef_marry_fire01", show = 3, X = 10, Y = 0, Z = 12 },
  [2] = { name = "ef_marry_fire02", show = 2, X = -10, Y = 0, Z = 12 },
}
