-- Pets: name and the scale of the model in the UI (ids from 2: a rune's position 1 is the role).
return {
  [2] = { name = "Fox", UIModelScale = 1.0 },
  [3] = { name = "Wolf", UIModelScale = 1.5 },
  [4] = { name = "Owl", UIModelScale = 0.8 },
}
