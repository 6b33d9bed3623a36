-- Rune random property groups; the reader keeps only the id, each group lists {propertyId, value, calcType} (propertyId as in rune_battlepower).
return {
  [401] = { {1, 10, 1}, {2, 10, 1} },
  [402] = { {3, 20, 1} },
}
