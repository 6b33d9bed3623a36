-- The warrior trial's stages, in order: the map each is fought in, its boss (monster id and name),
-- the fighting power it asks for, and the first kill's reward as { item or equipment id, count }.
return {
  [1] = { mapid = 5101, bossid = 1, name = "Frost Giant", attack = 12000, firstkillaward = { { 101, 5 } } },
  [2] = { mapid = 5102, bossid = 2, name = "Ember Drake", attack = 18000, firstkillaward = { { 30001, 1 } } },
}
