-- Pets: name and the scale of the model in the UI.
return {
  [1] = { name = "Fox", UIModelScale = 1.0 },
  [2] = { name = "Wolf", UIModelScale = 1.5 },
}
