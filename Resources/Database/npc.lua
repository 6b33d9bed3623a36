-- The world's npcs: their kind (1 the rift keeper, 2 the boss battle's keeper), their map and where they stand (x, z).
return {
  [101] = { type = 1, mapid = 1, x = 40, z = 60 },
  [102] = { type = 2, mapid = 1, x = 50, z = 70 },
}
