-- Pet skills: quality and category (1 attack, 2 defence, 3 other; -1 a further level of the skill after it).
return {
  [3001] = { Quality = 3, Skilltype = 1 },
  [3002] = { Quality = 2, Skilltype = 2 },
  [3003] = { Quality = 1, Skilltype = 3 },
  [3010] = { Quality = 4, Skilltype = -1 },
  [3011] = { Quality = 4, Skilltype = 1 },
}
