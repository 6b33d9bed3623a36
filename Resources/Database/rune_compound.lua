-- Rune compounding: cost, description and the drop id that gives the result.
return {
  [1] = { cost = 100, desc = "Combine red runes", dropid = 7001 },
  [2] = { cost = 200, desc = "Combine blue runes", dropid = 7002 },
}
