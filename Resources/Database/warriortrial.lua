-- The warrior trial's stages, in order: the map each is fought in.
return {
  [1] = { mapid = 5101 },
  [2] = { mapid = 5102 },
}
