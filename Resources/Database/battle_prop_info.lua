-- Battle properties: the decimals a value shows (display) and the property's name.
return {
  [1] = { display = 0, desc = "Attack" },
  [2] = { display = 0, desc = "Defence" },
  [3] = { display = 0, desc = "Health" },
}
