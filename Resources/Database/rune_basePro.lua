-- Rune base property groups; the reader keeps only the id, each group lists {propertyId, value, calcType} (propertyId as in rune_battlepower).
return {
  [301] = { {1, 100, 0} },
  [302] = { {2, 50, 0} },
  [303] = { {3, 1000, 0} },
}
