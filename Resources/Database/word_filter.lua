-- Words hidden behind stars in players' texts.
return {
  [1] = { word = "cheat" },
  [2] = { word = "scam" },
}
